using System;
using System.Collections.Generic;
using System.Net.Cache;
using WK2014.DAL;
using WK2014.SAL;
using System.Diagnostics;

namespace WK2014.BL.Managers
{
    /// <summary>
    /// De NewsManager haalt de RSS feeds op
    /// </summary>
    public static class NewsManager
    {
        private static readonly object locker = new object();
        public static event EventHandler UpdateStarted;
        public static event EventHandler UpdateFinished;
        private static bool isUpdating = false;
        private static DateTime lastUpdate = DateTime.MinValue;
        private static readonly List<RSSFeed> _feeds = new List<RSSFeed>();

        /// <summary>
        /// Is de NewsManager bezig met opdaten
        /// </summary>
        public static bool IsUpdating
        {
            get { return isUpdating; }
            set { isUpdating = value; }
        }

        /// <summary>
        /// Wanneer is er voor het laatst een update van nieuws gedaan
        /// </summary>
        public static DateTime LastUpdate
        {
            get { return lastUpdate;}
            set { lastUpdate = value;}
        }

        /// <summary>
        /// Initializer voor de static class
        /// </summary>
        static NewsManager()
        {
            // Empty handlers let both events be raised without a null check. The LastUpdate set
            // below (MinValue plus 8 minutes) makes the 8-minute check in Update see a time long
            // past, so the first refresh is never blocked.
            UpdateStarted += delegate { };
            UpdateFinished += delegate { };

            // Voeg te controleren RSS feeds toe
            AddFeed(new RSSFeed { Url = "http://news.example/rss/wk2014.xml" });

            // Zorg ervoor dat de eerste update gestart wordt
            LastUpdate = DateTime.MinValue.AddMinutes(8);
        }


        /// <summary>
        /// Het laden van nieuws
        /// </summary>
        public static IList<RSSEntry> Get(string feedid)
        {
            // Returns a new list, so callers can change it without altering the sequence
            // DataManager returned.
            return new List<RSSEntry>(DataManager.GetNews(feedid));
        }

        /// <summary>
        /// Verwijder alle Feed URLS, deze worden later opnieuw toegevoegd
        /// </summary>
        public static void RemoveAllFeeds()
        {
            _feeds.Clear();
        }

        /// <summary>
        /// Voeg een RSS feed toe
        /// </summary>
        /// <param name="feed">Toe te voegen feed</param>
        private static string AddFeed(RSSFeed feed)
        {
            Uri newUri;
            // Only absolute URIs are kept; any other value is dropped and "" is returned instead
            // of an id.
            if (Uri.TryCreate(feed.Url, UriKind.Absolute, out newUri))
            {
                _feeds.Add(feed);
                return feed.Id;
            }
            else
            {
                return "";
            }
        }

        public static void Update(bool alwaysrefresh = false)
        {
            // Nieuws aan het bijwerken, dan stoppen
            if (IsUpdating)
            {
                // Checked again inside the lock below. This exit raises no UpdateFinished, so a
                // caller waiting for that event gets nothing while a refresh is running.
                return;
            }

            // Zijn er eigenlijk wel Feeds om te loaden?
            if (_feeds.Count <= 0)
            {
                Debug.WriteLine("NEWS UPDATE GEEN URLS");
                // Even with no feeds UpdateFinished is raised (Success false, empty FeedId), so
                // listeners are not left waiting.
                UpdateFinished(null, new NewsUpdateFinishedEventArgs(false,""));
                return;
            }

            // Als de grens nog niet gepasseerd is..stoppen met update!
            if (LastUpdate.AddMinutes(8) > DateTime.Now && !alwaysrefresh)
            {
                // Reached when the last refresh is under 8 minutes old and alwaysrefresh is false.
                // With a refresh at 12:00, calls until 12:08 end here with Success false.
                Debug.WriteLine("NEWS nog [" + (LastUpdate.AddMinutes(8) - DateTime.Now) + " ] tot volgende update");
                UpdateFinished(null, new NewsUpdateFinishedEventArgs(false, ""));
                return;
            }
            Debug.WriteLine("De update timer is verstreken [" + LastUpdate.AddMinutes(8) + "] > " + DateTime.Now);

            // Alles OK -> Update nieuws
            lock (locker)
            {
                // A second caller that passed the first check together with this one stops here
                if (IsUpdating)
                    return;

                // Event broadcasten
                UpdateStarted(null, EventArgs.Empty);
                // Set inside the lock but cleared only in the second Refresh callback, so for the
                // whole fetch later calls stop at the first check.
                IsUpdating = true;

                // Ophalen starten *
                RSSParser<RSSEntry> newsParser = new RSSParser<RSSEntry>(_feeds[0]);
                // Only the first feed is fetched, even when more were added. The first callback
                // stamps LastUpdate and replaces stored news; the second reports Success true with
                // the parser's FeedId.
                newsParser.Refresh(delegate
                {
                    // Tijdstip van laatste update bijwerken
                    LastUpdate = DateTime.Now;

                    // 	Oud nieuws verwijderen en nieuw nieuws opslaan
                    DataManager.DeleteNews();
                    DataManager.SaveNews(newsParser.AllItems);
                }, delegate
                {

                    // Nieuws update afgerond
                    UpdateFinished(null, new NewsUpdateFinishedEventArgs(true, newsParser.FeedId));
                    // Cleared after the event, so handlers still see IsUpdating true and an Update
                    // call from a handler returns at once.
                    IsUpdating = false;
                });
            }
        }
    }
    /// <summary>
    /// Class voor update nieuws completed
    /// </summary>
    public class NewsUpdateFinishedEventArgs : EventArgs
    {
        private bool _success = false;
        // Was de update succesvol?
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        private string _feedid;
        public string FeedId
        {
            get { return _feedid; }
            set { _feedid = value; }
        }


        /// <summary>
        /// Default constructor
        /// </summary>
        public NewsUpdateFinishedEventArgs(bool success, string feedid)
        {
            Success = success;
            FeedId = feedid;
        }
    }
}
