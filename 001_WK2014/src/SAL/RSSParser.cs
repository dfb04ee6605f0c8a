/*
 * Downloads one RSS feed in the background and turns every item element into an entry of type T
 * tagged with the feed's id. Refresh replaces AllItems only after the whole document has parsed,
 * then calls onLoaded, and it calls onFinished in every case. Both callbacks run on a thread-pool
 * thread, not on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using WK2014.BL;

namespace WK2014.SAL
{
    /// <summary>
    /// Leest een RSS feed; elk item wordt een RSSEntry van die feed
    /// </summary>
    public class RSSParser<T> where T : RSSEntry, new()
    {
        private static readonly HttpClient _client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private static readonly XNamespace media = "http://search.yahoo.com/mrss/";
        private static readonly XNamespace content = "http://purl.org/rss/1.0/modules/content/";
        private readonly RSSFeed _feed;

        public List<T> AllItems { get; private set; }

        public string FeedId
        {
            get { return _feed.Id; }
        }

        public RSSParser(RSSFeed feed)
        {
            _feed = feed;
            AllItems = new List<T>();
        }

        /// <summary>
        /// Haalt de feed op de achtergrond op; onLoaded alleen als de feed gelezen is, onFinished altijd
        /// </summary>
        public void Refresh(Action onLoaded, Action onFinished)
        {
            Task.Run(() =>
            {
                try
                {
                    // Blocks the pool thread during the download. A network, timeout or XML error
                    // skips onLoaded and leaves the previous AllItems in place.
                    var xml = XDocument.Parse(_client.GetStringAsync(_feed.Url).Result);
                    // Matches un-namespaced item elements at any depth; the indexed Select
                    // overload passes each item's position, so the first item gets Number 0.
                    AllItems = xml.Descendants("item").Select(Parse).ToList();
                    onLoaded();
                }
                catch (Exception ex)
                {
                    Debug.Error("RSS feed niet geladen: " + _feed.Url, ex);
                }
                finally
                {
                    onFinished();
                }
            });
        }

        private T Parse(XElement item, int index)
        {
            DateTimeOffset published;
            // Uses the url of the first enclosure, falling back to media:content; the result is
            // null when neither one has a url.
            var image = item.Elements("enclosure").Concat(item.Elements(media + "content")).Select(e => (string)e.Attribute("url")).FirstOrDefault();
            // content:encoded is preferred over description. A pubDate that does not parse gives
            // DateTime.MinValue, which puts the entry last in the newest-first news lists.
            return new T
            {
                Title = (string)item.Element("title"),
                Content = (string)item.Element(content + "encoded") ?? (string)item.Element("description"),
                Published = DateTimeOffset.TryParse((string)item.Element("pubDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out published) ? published.LocalDateTime : DateTime.MinValue,
                Url = (string)item.Element("link"),
                Image = image,
                FeedId = FeedId,
                Number = index
            };
        }
    }
}
