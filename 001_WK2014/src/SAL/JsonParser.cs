/*
 * Fetches a YouTube channel feed as JSON through one shared parser instance. The instance's
 * RestClient is set up for JSON at construction. GetYoutubeData sends a GET with the given
 * resource to the fixed channel address. It deserializes the reply into the YouTubeResponse
 * wrapper and returns only the wrapper's inner data.
 */
using WK2014.RestClient;
using WK2014.SAL.Data;
using Newtonsoft.Json;

namespace WK2014.SAL
{
    public class JsonParser
    {
        #region Singleton

        /// <summary>
        /// Default hands out this single static instance.
        /// </summary>
        private static readonly JsonParser _instance = new JsonParser();



        public static JsonParser Default
        {
            get { return _instance; }
        }

        #endregion

        private readonly RestClient.RestClient _restClient;
        private readonly string _baseUrl = "http://gdata.youtube.com/feeds/api/users/sampleteamchannel";
        private string _error = "";

        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }

        public JsonParser()
        {
            //set up rest client to talk in json
            _restClient = new RestClient.RestClient("application/vnd.svn+json;version=0", "application/vnd.svn+json;version=0", "", DataFormat.Json, DataFormat.Json);
        }

        public YoutubeData GetYoutubeData(string resource)
        {
            // Without a resource of its own the caller gets the newest three uploads
            resource = resource ?? "uploads?v=2&alt=jsonc&max-results=3";
            var response = _restClient.Execute<YouTubeResponse>(_baseUrl, HttpMethod.Get, resource, null, null, null);
            // When the reply has no "data" object, the caller gets an empty YoutubeData rather
            // than null.
            return response.Data.Data ?? new YoutubeData();
        }

        #region Nested YouTubeType

        public class YouTubeResponse
        {
            public string ApiVersion { get; set; }
            /// <summary>
            /// Maps the JSON key "data" onto Data.
            /// </summary>
            [JsonProperty("data")]
            public YoutubeData Data { get; set; }
        }

        #endregion


    }
}
