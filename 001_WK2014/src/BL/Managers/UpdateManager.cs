using System;
using System.Diagnostics;
using System.Threading;
using WK2014.DAL;
using WK2014.DL;
using WK2014.SAL; 

namespace WK2014.BL.Managers
{
    /// <summary>
    /// De UpdateManager haalt nieuw Data op via API
    /// </summary>
    public static class UpdateManager
    {
        private static readonly object locker = new object();
        public static event EventHandler UpdateStarted;
        public static event EventHandler UpdateFinished;
        private static bool isUpdating = false;
        public static bool IsUpdating
        {
            get { return isUpdating; }
            set { isUpdating = value; }
        }


        static UpdateManager()
        {
            // Empty handlers let both events be raised without a null check.
            UpdateStarted += delegate { };
            UpdateFinished += delegate { };
        }

        public static bool HasDataAlready
        {
            get
            {
                // True once the Configuration table has any row.
                return Database.CountTable<Configuration>() > 0;
            }
        }

        public static void UpdateBackground()
        {
            Debug.WriteLine("UPDATE BACKGROUND CHECK");
            // Every call starts a new dedicated thread; concurrent updates queue on the lock in
            // UpdateApiAll.
            ThreadStart runUpdate = delegate { Update(); };
            new Thread(runUpdate).Start();
        }

        /// <summary>
        /// Werk alle gegevens bij via de API
        /// </summary>
        /// <param name="reset">reset-vlag, wordt doorgegeven aan de update</param>
        public static void Update(bool reset = false)
        {
            // Eerste keer ophalen uit default settings
            UpdateApiAll(getLastUpdateDate(), reset);
        }


        // Parse datetime string into datetime (one way to do this)
        private static DateTime getLastUpdateDate()
        {
            string lastUpdateString = "";
            // lastUpdateString starts empty, so the default is always taken and this method
            // returns 1 January 2000, 00:00.
            if (String.IsNullOrEmpty(lastUpdateString))
                lastUpdateString = getDefaultLastUpdateDate();

            // if not parsed correctly, return minValue
            DateTime lastupdate = DateTime.MinValue;            
            if (!String.IsNullOrEmpty(lastUpdateString))
            {
                // On failure TryParse sets lastupdate to DateTime.MinValue, which is then
                // returned.
                DateTime.TryParse(lastUpdateString, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out lastupdate);
            }
            return lastupdate;
        }


        private static void UpdateApiAll(DateTime lastupdate, bool reset = false)
        {
            // Unlike NewsManager, IsUpdating is not checked, so a second call waits here and then
            // runs the full update again.
            lock (locker)
            {
                Debug.WriteLine("[UpdateManager]-[Update] : Updating Data via API");
                IsUpdating = true;

                bool DataUpdated = false;
                UpdateStarted(null, EventArgs.Empty);
                UpdateFinishedEventArgs args = new UpdateFinishedEventArgs(false, false);
                try
                {
                    // Called without lastupdate and not added to DataUpdated, so a change here
                    // alone does not clear the memory cache.
                    ApiParser.Default.UpdateTable<Update>();


                    // Update menu/paginas/speelsteden
                    DataUpdated |= ApiParser.Default.UpdateTable<MenuItem>(lastupdate);
                    // |= does not short-circuit, so every table is still updated after one reports
                    // a change.
                    DataUpdated |= ApiParser.Default.UpdateTable<Pagina>(lastupdate);

                    //----------------------------------------------------------
                    // Alle competities en Wedstrijden (en Ranking??)
                    DataUpdated |= ApiParser.Default.UpdateTable<Speelstad>(lastupdate);
                    DataUpdated |= ApiParser.Default.UpdateTable<Deelnemer>(lastupdate);

                    //----------------------------------------------------------
                    // Uit de CMS; de video's updaten
                    DataUpdated |= ApiParser.Default.UpdateTable<Video>(lastupdate);
                    // Uit de CMS; de vertalingen updaten
                    DataUpdated |= ApiParser.Default.UpdateTable<Vertaling>(lastupdate);

                    // To shrink the database
                    Database.Vacuum();

                    // Zet update event
                    args.Success = true;

                }
                catch (Exception ex)
                {
                    // Any exception skips the remaining tables. Tables already updated keep their
                    // new data, so DataChanged below still reports them and the cache is cleared.
                    Debug.WriteLine("[UpdateManager]-[Update] : [ERROR] -> " + ex.Message);
                    args.Success = false;
                }
                args.DataChanged = DataUpdated;
                // Als de data gewijzigd is, dan Cache legen
                if (DataUpdated)
                    DataManager.ClearMemoryCache();
                // Handlers run while the lock is held and IsUpdating is still true.
                UpdateFinished(null, args);
                IsUpdating = false;
            }
        }


        // Converteer de 'lastupdate' tot 2000-1-1 wanneer deze niet parsebare data bevat		
        private static string getDefaultLastUpdateDate()
        {
            // Written with the invariant culture so the invariant TryParse in getLastUpdateDate
            // reads the same value back.
            return new DateTime(2000, 1, 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Class voor update completed
    /// </summary>
    /// <remarks>
    /// DataChanged geeft aan of data gewijzigd was bij de update
    /// </remarks>
    public class UpdateFinishedEventArgs : EventArgs
    {
        private bool _success = false;

        /// <summary>
        /// Was de update succesvol?
        /// </summary>
        public bool Success
        {
            get { return _success; }
            set { _success = value; }
        }

        private bool _datachanged = false;
        /// <summary>
        /// Is er data gewijzigd?
        /// </summary>
        public bool DataChanged
        {
            get { return _datachanged; }
            set { _datachanged = value; }
        }

        private DateTime _started;
        /// <summary>
        /// Wann stat de update gestart
        /// </summary>
        public DateTime StartDateTime
        {
            get { return _started; }
            set { _started = value; }
        }


        /// <summary>
        /// Default constructor
        /// </summary>
        public UpdateFinishedEventArgs(bool success, bool changed)
        {
            Success = success;
            // In UpdateApiAll the args are built right after UpdateStarted, so this is the start
            // time, not the finish time.
            StartDateTime = DateTime.Now;
            DataChanged = changed;
        }
    }


}
