/*
 * Holds one team's row in a competition ranking, with every value stored as a string. The
 * Competition and Deelnemer properties look up their record through DataManager by CompNummer and
 * ClubNr on first read and keep that result for later reads.
 */
using WK2014.BL;
using WK2014.DAL;

namespace WK2014.BL
{
    /// <summary>
    /// Positie van een team op de ranglijst van een competitie
    /// </summary>
    public class Ranking : WK2014.BL.Contracts.BusinessEntityBase
    {
        /// <summary>
        /// Key for the Competition lookup below; changing it after Competition has been read does
        /// not replace the record already kept.
        /// </summary>
        private string _compnummer;
        /// <summary>
        /// Competitie referentienummer
        /// </summary>
        public string CompNummer
        {
            get { return _compnummer; }
            set { _compnummer = value; }
        }

        private string _positie;
        public string Positie
        {
            get { return _positie; }
            set { _positie = value; }
        }

        private string _clubnaam;
        public string ClubNaam
        {
            get { return _clubnaam; }
            set { _clubnaam = value; }
        }

        /// <summary>
        /// Key for the Deelnemer lookup below, with the same caching rule as CompNummer.
        /// </summary>
        private string _clubnr;
        /// <summary>
        /// Club Referentienummer
        /// </summary>
        public string ClubNr
        {
            get { return _clubnr; }
            set { _clubnr = value; }
        }

        private string _gespeeld;
        public string Gespeeld
        {
            get { return _gespeeld; }
            set { _gespeeld = value; }
        }

        private string _punten;
        public string Punten
        {
            get { return _punten; }
            set { _punten = value; }
        }

        private string _voor;
        public string Voor
        {
            get { return _voor; }
            set { _voor = value; }
        }

        private string _tegen;
        public string Tegen
        {
            get { return _tegen; }
            set { _tegen = value; }
        }


        /// <summary>
        /// De Competitie die bij de ranglijst hoort
        /// </summary>
        public Competition Competition
        {
            get
            {
                // Only a non-null lookup result is kept, so while DataManager returns null every
                // read repeats the lookup.
                if (_Competition == null)
                    _Competition = DataManager.GetCompetitionCode(CompNummer);
                // When the lookup returns null, each read returns a new empty Competition, so
                // changes made to it are not kept.
                return _Competition ?? new Competition();
            }
        }
        private Competition _Competition;

        /// <summary>
        /// Team gegevens
        /// </summary>
        public Deelnemer Deelnemer
        {
            get
            {
                if (_Deelnemer == null)
                    _Deelnemer = DataManager.GetDeelnemerCode(ClubNr);
                // Same fallback as Competition: a new empty Deelnemer on each read while the
                // lookup returns null.
                return _Deelnemer ?? new Deelnemer();
            }
        }
        private Deelnemer _Deelnemer;
    }
}
