/*
 * Holds one participating country from the local SQLite table and derives display values from it.
 * It builds the description HTML through the text template, a full image URL, a label-to-value map
 * for the detail screen, and the group the country is ranked in. That group is found by matching
 * Code against ClubNr in the rankings that DataManager keeps in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK2014.BL.Contracts;
using WK2014.DAL;
using SQLite;

namespace WK2014.BL
{
    /// <summary>
    /// Deelnemend land uit de CMS; Code is het clubnummer van de dataservice
    /// </summary>
    public class Deelnemer : BusinessEntityBase
    {
        [Indexed]
        public string Id { get; set; }
        [Indexed]
        public string Code { get; set; }
        public string Naam { get; set; }
        public string Beschrijving { get; set; }
        public string Afbeelding { get; set; }
        public int Volgorde { get; set; }
        public string Bijnaam { get; set; }
        public string Bondscoach { get; set; }
        public string Fifaranking { get; set; }
        public string Deelnames { get; set; }

        public string BeschrijvingHtml
        {
            get { return Utils.GetTekstHtml(this.Beschrijving); }
        }

        public string AfbeeldingUrl
        {
            // A null or empty Afbeelding gives an empty string, not a URL that ends in the upload
            // folder.
            get { return !String.IsNullOrEmpty(this.Afbeelding) ? "http://data.cupdata.example/upload/" + this.Afbeelding : ""; }
        }

        /// <summary>
        /// De competitie (groep) waarin het land op de ranglijst staat
        /// </summary>
        public Competition RankingCompetition
        {
            get
            {
                // Reads the DataManager cache, so the rankings table is loaded only once per cache
                // clear. Without a matching ranking it returns an empty Competition rather than
                // null, so callers can read its properties directly.
                var ranking = DataManager.GetRankings().FirstOrDefault(r => r.ClubNr == Code);
                return ranking != null ? ranking.Competition : new Competition();
            }
        }

        public Dictionary<String, String> Data
        {
            get
            {
                // Only fields with text get an entry, keyed by the label translated through the
                // Vertaling table.
                var data = new Dictionary<String, String>();
                if (!String.IsNullOrEmpty(Bijnaam))
                    data.Add("bijnaam".Translate(), Bijnaam);
                if (!String.IsNullOrEmpty(Bondscoach))
                    data.Add("bondscoach".Translate(), Bondscoach);
                if (!String.IsNullOrEmpty(Fifaranking))
                    data.Add("fifaranking".Translate(), Fifaranking);
                if (!String.IsNullOrEmpty(Deelnames))
                    data.Add("deelnames".Translate(), Deelnames);
                return data;
            }
        }
    }
}
