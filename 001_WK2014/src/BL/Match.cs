/*
 * Represents one match, stored through SQLite and filled from JSON, and turns its raw string
 * fields into display values. Competition and participants are looked up lazily through
 * DataManager by their number fields. Score and state come from the two point fields. Place and
 * time text come from Stad and Datum, which reads the date and time strings as Dutch-format CET
 * and converts them to local time.
 */
using System;
using System.Linq;

using Newtonsoft.Json;

using WK2014.BL.Contracts;
using WK2014.DAL;
using SQLite;
using System.Globalization;

namespace WK2014.BL
{
    public class Match : BusinessEntityBase
    {
        public string ClubNaam1 { get; set; }

        public string ClubNaam2 { get; set; }

        public string ClubNr1 { get; set; }

        public string ClubNr2 { get; set; }

        public string WedstrijdNummer { get; set; }

        /// <summary>
        /// Bound to the JSON key WedstrijdDatum; Datum parses this together with Tijd.
        /// </summary>
        [JsonProperty("WedstrijdDatum")]
        public string _wedstrijddatum { get; set; }

        public string Tijd { get; set; }

        public string PuntenTeam1 { get; set; }

        public string PuntenTeam2 { get; set; }

        public string Status { get; set; }

        public string Scheidsrechter { get; set; }

        public string Toeschouwers { get; set; }

        public string Stadion { get; set; }

        public string Stad { get; set; }

        public string CompNummer { get; set; }

        /// <summary>
        /// Ignore keeps this out of the SQLite table; it is set from outside and read by
        /// FaseMatchNumber.
        /// </summary>
        [Ignore]
        public int MatchNumberInCompetition { get; set; }

        Competition _Competition;
        public Competition Competition
        {
            get
            {
                // Only a found competition is cached; a null lookup is retried on the next access
                // and yields a new empty Competition each time.
                if (_Competition == null)
                {
                    _Competition = DataManager.GetCompetitionCode(this.CompNummer);
                }
                return _Competition ?? new Competition();
            }
        }

        public string Fase
        {
            get
            {
                // Any Klasse containing groep, in any letter case, becomes groepsfase; other
                // values pass through unchanged.
                return Competition.Klasse.ToLower().Contains("groep") ? "groepsfase" : Competition.Klasse;
            }
        }

        public string FaseMatchNumber
        {
            get
            {
                var fasenumber = Competition.Klasse;
                // A phase containing finales yields that text with finales changed to finale, then
                // a space and MatchNumberInCompetition; otherwise Klasse is returned.
                if (Fase.ToLowerCase().Contains("finales"))
                {
                    fasenumber = Fase.ToLowerCase().Replace("finales", "finale") + " " + MatchNumberInCompetition;
                }

                return fasenumber;
            }
        }

        Deelnemer _Deelnemer1;
        public Deelnemer Deelnemer1
        {
            get
            {
                // Same caching as Competition: kept only when found.
                if (_Deelnemer1 == null)
                {
                    _Deelnemer1 = DataManager.GetDeelnemerCode(this.ClubNr1);
                }
                return _Deelnemer1 ?? new Deelnemer();
            }
        }
        Deelnemer _Deelnemer2;
        public Deelnemer Deelnemer2
        {
            get
            {
                if (_Deelnemer2 == null)
                {
                    _Deelnemer2 = DataManager.GetDeelnemerCode(this.ClubNr2);
                }
                return _Deelnemer2 ?? new Deelnemer();
            }
        }

        public string Score
        {
            get
            {
                return State == MatchState.Result || State == MatchState.Playing ? PuntenTeam1 + ":" + PuntenTeam2 : "-:-";
            }
        }

        public MatchState State
        {
            get
            {
                // Both point strings must be non-empty for Result; with only one filled in, the
                // match still counts as Program.
                return !String.IsNullOrEmpty(PuntenTeam1) && !String.IsNullOrEmpty(PuntenTeam2) ? MatchState.Result : MatchState.Program;
            }
        }

        public string PlaceTime
        {
            get
            {
                var result = "";
                result += !String.IsNullOrEmpty(Stad) ? Stad : "";
                // With Stad set to Rio this gives Rio - and then the formatted date; without Stad
                // it is the date text alone.
                result += !String.IsNullOrEmpty(result) ? " - " + DatumTijdFormat : DatumTijdFormat;

                return result;
            }
        }

        public DateTime Datum
        {
            get
            {
                try
                {
                    var tijd = Convert.ToDateTime(_wedstrijddatum + " " + Tijd, new System.Globalization.CultureInfo("nl-NL"));
                    var tz = TimeZoneInfo.FindSystemTimeZoneById("CET");
                    tijd = TimeZoneInfo.ConvertTimeToUtc(tijd, tz);
                    return TimeZoneInfo.ConvertTimeFromUtc(tijd, TimeZoneInfo.Local);
                }
                catch (Exception ex)
                {
                    // If parsing or the time zone lookup throws, only the date string is parsed,
                    // with no time and no zone conversion.
                    return Convert.ToDateTime(_wedstrijddatum, new System.Globalization.CultureInfo("nl-NL"));
                }
            }
        }

        public string DatumFormat
        {
            get
            {
                return Utils.FormatDatum(Datum, "dd MMMM yyyy");
            }
        }
        public string DatumTijdFormat
        {
            get
            {
                return Utils.FormatDatum(Datum, "ddd. dd MMMM yyyy - HH:mm");
            }
        }
    }
}
