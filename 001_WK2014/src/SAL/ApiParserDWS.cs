/*
 * Reads the football data service through one RestClient and returns its JSON already deserialized
 * into app types. Each public method maps to one resource path under the service's base URL. Most
 * of them replace a null body with an empty list or object, so callers can iterate without
 * checking.
 */
using System.Collections.Generic;
using WK2014.BL;
using WK2014.RestClient;
using WK2014.SAL.Data;

namespace WK2014.SAL
{
    /// <summary>
    /// De voetbal-dataservice: competities, wedstrijden, ranglijsten en wedstrijdverslagen
    /// </summary>
    public class ApiParserDWS
    {
        /// <summary>
        /// One shared instance; its fields never change after construction, so every caller uses
        /// the same client settings.
        /// </summary>
        private static readonly ApiParserDWS _instance = new ApiParserDWS();

        public static ApiParserDWS Default
        {
            get { return _instance; }
        }

        private readonly string _baseUrl = "http://dws.supporters.example/wk2014";
        private readonly RestClient.RestClient _restClient = new RestClient.RestClient("application/json", "application/json", "", DataFormat.Json, DataFormat.Json);

        private T Get<T>(string resource)
        {
            // Only Data is kept; an error status throws inside Execute and reaches the caller.
            return _restClient.Execute<T>(_baseUrl, HttpMethod.Get, resource, null, null, null).Data;
        }

        public List<Competition> GetAllCompetitionsWK2014()
        {
            return Get<List<Competition>>("competitions") ?? new List<Competition>();
        }

        public List<Match> GetAllMatchesWK2014()
        {
            return Get<List<Match>>("matches") ?? new List<Match>();
        }

        public List<Ranking> GetAllRankingsWK2014()
        {
            return Get<List<Ranking>>("rankings") ?? new List<Ranking>();
        }

        public List<Match> GetMatchesByCompetition(string compnummer)
        {
            // A null competition number is sent as an empty value; escaping keeps spaces or &
            // inside the query value.
            return Get<List<Match>>("matches?comp=" + System.Uri.EscapeDataString(compnummer ?? ""));
        }

        public List<Match> GetMatchesToday()
        {
            return Get<List<Match>>("matches/today") ?? new List<Match>();
        }

        public MatchEvents GetMatchEvents(string matchid)
        {
            // The id is escaped as a single path segment, so a slash inside it cannot change the
            // resource path.
            return Get<MatchEvents>("match/" + System.Uri.EscapeDataString(matchid) + "/events") ?? new MatchEvents();
        }

        public MatchStatistics GetMatchStatistics(string matchid)
        {
            return Get<MatchStatistics>("match/" + System.Uri.EscapeDataString(matchid) + "/statistics");
        }

        public LineUp GetMatchLineUp(string matchid)
        {
            return Get<LineUp>("match/" + System.Uri.EscapeDataString(matchid) + "/lineup");
        }
    }
}
