using System.Collections.Generic;
using WK2014.BL;
using WK2014.DL;
using WK2014.SAL;

namespace WK2014.DAL
{
    public static partial class AppData
    {
        
        /// <summary>
        /// Maak tijdelijke lokale gegevens aan zodat de die-hard Oranjefans (met trage download) de eerste keer niet lang hoeven te wachten??
        /// </summary>
        public static AppResult<bool> CreateDataCache(bool all = true)
        {
            // Returns at once; the work runs as a background task whose result is always true when
            // it ends without an exception.
            var task = AppData.PerformWork(delegate
            {
                // Haal nog even de recentste nieuwswijzigingen erbij op!
                if (all)
                {
                    // API Data opnieuw opbouwen
                    try
                    {
                        // Failures in the API and news updates are swallowed so the competitions,
                        // matches and rankings below still load. NewsManager.Update may also
                        // return early under its 8-minute limit.
                        WK2014.BL.Managers.UpdateManager.Update();
                        
                    }catch{}

                    try
                    {
                        // Nieuws (RSS-Feeds)
                        WK2014.BL.Managers.NewsManager.Update();

                    }
                    catch { }
                }


                // Voor de zekerheid databases vullen

                // Competities
                List<Competition> Competities = WK2014.SAL.ApiParserDWS.Default.GetAllCompetitionsWK2014();
                // A table is cleared only when the service returned at least one item, so an empty
                // response keeps the stored rows.
                if (Competities.Count > 0)
                {
                    // Oude gegevens verwijderen uit database
                    Database.ClearTable<Competition>();
                    // Nieuwe data opslaan
                    Database.SaveItems(Competities);
                    //Cache verversen
                    DataManager.Competitions = null;
                }


                // Wedstrijden
                List<Match> Wedstrijden = ApiParserDWS.Default.GetAllMatchesWK2014();
                if (Wedstrijden.Count > 0)
                {
                    // Oude gegevens verwijderen uit database
                    Database.ClearTable<Match>();
                    // Nieuwe data opslaan
                    Database.SaveItems(Wedstrijden);
                    Wedstrijden.Clear();
                    // Cache verversen
                    DataManager.Matches = null;
                }


                // Ranglijsten
                List<Ranking> Rankings = ApiParserDWS.Default.GetAllRankingsWK2014();
                if (Rankings.Count > 0)
                {
                    // Oude gegevens verwijderen uit database
                    Database.ClearTable<Ranking>();
                    // Nieuwe data opslaan
                    Database.SaveItems(Rankings);
                    Rankings.Clear();
                    // Cache verversen
                    DataManager.Rankings = null;
                }

                Competities.Clear();


                // Mocht blijken dat de data uit XML mode niet goed bij de competities aansluit, dan deze resonderstaand uitvoeren
                foreach (var comp in DataManager.GetCompetitions())
                {
                    // Runs after all three tables are handled, for every competition DataManager
                    // returns, even when none of the lists had new items.
                    DataManager.SetMatchesCompetitionNumbering(comp.CompNummer);
                }


                return true;
            });
            return task;
        }

        #region Extra Feature uitbreiding DesktopWS

        /// <summary>
        /// An asynchronous wrapper around ApiParserDWS GetMatchesByCompetition
        /// </summary>
        public static AppResult<List<Match>> GetMatchesByCompetition(string compnummer)
        {
            AppResult<List<Match>> task = AppData.PerformWork(delegate
            {
                List<Match> matches = WK2014.SAL.ApiParserDWS.Default.GetMatchesByCompetition(compnummer);
                // A null list is passed on as null. Every returned match gets the requested
                // competition number, overwriting any value it had.
                if (matches != null)
                {
                    foreach (var m in matches)
                    {
                        m.CompNummer = compnummer;
                    }
                }
                return matches;
            });
            return task;
        }

        /// <summary>
        /// Haal alle wedstrijden op die vandaag gespeeld worden
        /// </summary>
        public static AppResult<List<Match>> GetMatchesToday()
        {
            AppResult<List<Match>> task = AppData.PerformWork(delegate
            {
                return WK2014.SAL.ApiParserDWS.Default.GetMatchesToday();
            });
            return task;
        }

        /// <summary>
        /// Haal alle wedstrijdverslag informatie op
        /// </summary>
        public static AppResult<MatchReport> GetMatchReport(string matchid)
        {
            AppResult<MatchReport> task = AppData.PerformWork(delegate
            {
                MatchReport report = new MatchReport();
                // The three service calls run one after another in one task; if any throws, the
                // task faults and OnSuccess never sees a partial report.
                var events = WK2014.SAL.ApiParserDWS.Default.GetMatchEvents(matchid);
                report.Events = events.Events;
                report.Info = events.Info;

                report.Statistics =  WK2014.SAL.ApiParserDWS.Default.GetMatchStatistics(matchid);
                report.LineUp =  WK2014.SAL.ApiParserDWS.Default.GetMatchLineUp(matchid);

                return report;
            });
            return task;
        }

        
        #endregion

    }
}
