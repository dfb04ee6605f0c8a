using System;
using SQLite;
using Newtonsoft.Json;

namespace WK2014.BL
{
    public class Video : WK2014.BL.Contracts.BusinessEntityBase
    {
        /// <summary>
        /// De ID van het video object
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// De datum van het video object
        /// </summary>
        public DateTime Datum { get; set; }

        /// <summary>
        /// De titel van het video object
        /// </summary>
        public string Titel { get; set; }

        /// <summary>
        /// Youtube ID
        /// </summary>
        [JsonProperty("code")]
        public string YoutubeID { get; set; }

        public string ThumbnailUrl
        {
            get
            {
                // Without a YoutubeID this is an empty string; ID "abc" gives ".../vi/abc/0.jpg".
                return !String.IsNullOrEmpty(YoutubeID) ? String.Format("http://img.youtube.com/vi/{0}/0.jpg", YoutubeID) : "";
            }
        }

        public string YoutubeURL
        {
            get
            {
                // Empty string when YoutubeID is null or empty.
                return !String.IsNullOrEmpty(YoutubeID) ? "http://www.youtube.com/watch?v=" + YoutubeID : "";
            }
        }
    }
}
