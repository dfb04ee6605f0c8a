/*
 * Gives the screens their local data. News and CMS content are read from SQLite on every call.
 * Competitions, matches and rankings are loaded once into static lists and then filtered and
 * sorted in memory with LINQ. The three lists are filled lazily under one lock and dropped
 * together by ClearMemoryCache, so the next read reloads them from the database. GetCompetitions
 * and GetRankings hand out the cached list objects themselves, and SetMatchesCompetitionNumbering
 * changes the cached Match objects in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK2014.BL;
using WK2014.DL;

namespace WK2014.DAL
{
    /// <summary>
    /// Alle lokale gegevens voor de schermen; wedstrijden, competities en ranglijsten blijven in het geheugen
    /// </summary>
    public static class DataManager
    {
        /// <summary>
        /// Guards only the lazy loads of the three cached lists; Database takes its own lock around
        /// each SQL call.
        /// </summary>
        private static readonly object locker = new object();

        public static List<Competition> Competitions { get; set; }
        public static List<Match> Matches { get; set; }
        public static List<Ranking> Rankings { get; set; }

        /// <summary>
        /// Nulling the lists makes the next GetCompetitions, GetMatches or GetRankings read the
        /// tables again. Numbers set by SetMatchesCompetitionNumbering are lost along with the old
        /// Match objects.
        /// </summary>
        public static void ClearMemoryCache()
        {
            Competitions = null;
            Matches = null;
            Rankings = null;
        }

        #region Nieuws

        public static List<RSSEntry> GetNews(string feedid)
        {
            return GetNewsAll().Where(item => item.FeedId == feedid).ToList();
        }

        public static List<RSSEntry> GetNewsAll()
        {
            // Sorts in memory, newest first; GetNews and GetNewsHome build on this list, so their
            // results are newest first too.
            return Database.GetItems<RSSEntry>().OrderByDescending(item => item.Published).ToList();
        }

        public static List<RSSEntry> GetNewsHome()
        {
            // The five newest items across all feeds, or fewer if the table holds fewer.
            return GetNewsAll().Take(5).ToList();
        }

        public static void SaveNews(IEnumerable<RSSEntry> items)
        {
            Database.SaveItems(items);
        }

        public static void DeleteNews()
        {
            Database.ClearTable<RSSEntry>();
        }

        #endregion

        #region CMS

        public static List<MenuItem> GetMenuItems()
        {
            return Database.GetItems<MenuItem>().OrderBy(item => item.Volgorde).ToList();
        }

        public static List<Pagina> GetPaginasMenu(string menuId)
        {
            // The ? binding keeps the menu id out of the SQL text; SQLite does the ordering here
            // instead of LINQ.
            return Database.Query<Pagina>("SELECT * FROM Pagina WHERE MenuId = ? ORDER BY Volgorde", menuId);
        }

        public static List<Speelstad> GetSpeelsteden()
        {
            return Database.GetItems<Speelstad>().OrderBy(item => item.Volgorde).ToList();
        }

        public static Speelstad GetSpeelstad(int internalId)
        {
            return Database.Query<Speelstad>("SELECT * FROM Speelstad WHERE InternalId = ?", internalId).FirstOrDefault();
        }

        public static List<Deelnemer> GetDeelnemers()
        {
            // Equal Volgorde values fall back to name order, so two countries with Volgorde 0
            // appear alphabetically.
            return Database.GetItems<Deelnemer>().OrderBy(item => item.Volgorde).ThenBy(item => item.Naam).ToList();
        }

        public static Deelnemer GetDeelnemerCode(string code)
        {
            // Returns null when no row has this code; when several rows share it, the first one
            // SQLite returns is used.
            return Database.Query<Deelnemer>("SELECT * FROM Deelnemer WHERE Code = ?", code).FirstOrDefault();
        }

        public static List<Video> GetVideosHome()
        {
            return Database.GetItems<Video>().OrderByDescending(item => item.Datum).Take(3).ToList();
        }

        #endregion

        #region Competities, wedstrijden en ranglijsten

        public static List<Competition> GetCompetitions()
        {
            // The lock means two threads asking at the same moment load the table once and get the
            // same list.
            lock (locker)
            {
                if (Competitions == null)
                    Competitions = Database.GetItems<Competition>();
                return Competitions;
            }
        }

        /// <summary>
        /// De competities voor het matchcenter: groepen en knock-outrondes
        /// </summary>
        public static List<Competition> GetCompetitionsGroup()
        {
            // CompNummer is compared as text, so "10" sorts before "2".
            return GetCompetitions().OrderBy(item => item.CompNummer).ToList();
        }

        public static Competition GetCompetitionCode(string compnummer)
        {
            return GetCompetitions().FirstOrDefault(item => item.CompNummer == compnummer);
        }

        private static List<Match> GetMatches()
        {
            lock (locker)
            {
                if (Matches == null)
                    Matches = Database.GetItems<Match>();
                return Matches;
            }
        }

        public static Match GetMatch(string wedstrijdnummer)
        {
            return GetMatches().FirstOrDefault(item => item.WedstrijdNummer == wedstrijdnummer);
        }

        public static List<Match> GetMatchesCompetition(string compnummer, MatchState state)
        {
            var matches = GetMatches().Where(item => item.CompNummer == compnummer && item.State == state);
            // Results come newest first and all other states oldest first; for Result, index 0 is
            // the match played last.
            return (state == MatchState.Result ? matches.OrderByDescending(item => item.Datum) : matches.OrderBy(item => item.Datum)).ToList();
        }

        public static List<Match> GetMatchesNederland()
        {
            // A match counts when either side is named Nederland, ignoring case; a null name
            // simply does not match.
            return GetMatches().Where(item => IsNederland(item.ClubNaam1) || IsNederland(item.ClubNaam2)).OrderBy(item => item.Datum).ToList();
        }

        private static bool IsNederland(string naam)
        {
            return String.Equals(naam, "Nederland", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// De eerstvolgende wedstrijden die nog gespeeld worden
        /// </summary>
        public static List<Match> GetMatchesProgramma(int aantal)
        {
            return GetMatches().Where(item => item.State == MatchState.Program).OrderBy(item => item.Datum).Take(aantal).ToList();
        }

        /// <summary>
        /// De laatst gespeelde wedstrijden, de recentste eerst
        /// </summary>
        public static List<Match> GetMatchesUitslagen(int aantal)
        {
            return GetMatches().Where(item => item.State == MatchState.Result).OrderByDescending(item => item.Datum).Take(aantal).ToList();
        }

        public static List<Match> GetMatchesSchedule()
        {
            return GetMatches().OrderBy(item => item.Datum).ToList();
        }

        /// <summary>
        /// Nummert de wedstrijden van een competitie op datum (1, 2, ...); het nummer wordt niet opgeslagen
        /// </summary>
        public static void SetMatchesCompetitionNumbering(string compnummer)
        {
            int number = 1;
            // Numbers every match of the competition by date, whatever its state, so the third by
            // date gets 3. The numbers live on the cached objects until the cache is cleared.
            foreach (var match in GetMatches().Where(item => item.CompNummer == compnummer).OrderBy(item => item.Datum))
                match.MatchNumberInCompetition = number++;
        }

        public static List<Ranking> GetRankings()
        {
            lock (locker)
            {
                if (Rankings == null)
                    Rankings = Database.GetItems<Ranking>();
                return Rankings;
            }
        }

        public static List<Ranking> GetRankingCompetition(string compnummer)
        {
            // Positions that are not whole numbers sort last through Int32.MaxValue, so "1", "",
            // "2" orders as 1, 2, then the empty one.
            return GetRankings().Where(item => item.CompNummer == compnummer).OrderBy(item => Positie(item)).ToList();
        }

        private static int Positie(Ranking ranking)
        {
            int positie;
            return Int32.TryParse(ranking.Positie, out positie) ? positie : Int32.MaxValue;
        }

        #endregion
    }
}
