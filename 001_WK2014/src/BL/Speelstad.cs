/*
 * Describes a host city and its stadium, stored through SQLite, and derives HTML text, image URLs
 * and a table of labelled stadium facts for display.
 */
using System;
using System.Collections.Generic;

using WK2014.BL.Contracts;
using SQLite;

using WK2014.DAL;

namespace WK2014.BL
{
    public class Speelstad : BusinessEntityBase
    {
        [Indexed]
        public string Id { get; set; }
        public string Naam { get; set; }
        public string Beschrijving { get; set; }
        public string Stadion { get; set; }
        public string Capaciteit { get; set; }
        public string Bespelers { get; set; }
        public string Bijnaam { get; set; }
        public string Afbeelding { get; set; }
        public string Afbeelding_stadion { get; set; }
        public int Volgorde { get; set; }
        public string Code { get; set; }

        public string BeschrijvingHtml
        {
            // Converting Beschrijving to HTML is left to Utils.GetTekstHtml.
            get { return Utils.GetTekstHtml(this.Beschrijving); }
        }
        public string AfbeeldingUrl 
        { 
            get 
            { 
                var res = "";
                // Both image properties prefix the stored file name with the upload path and
                // return an empty string when no file name is set.
                if (!String.IsNullOrEmpty(this.Afbeelding))
                {
                    res = "http://data.cupdata.example/upload/" + this.Afbeelding;
                }
                return res;
            } 
        }

        public string AfbeeldingStadionUrl
        {
            get
            {
                var res = "";
                if (!String.IsNullOrEmpty(this.Afbeelding_stadion))
                {
                    res = "http://data.cupdata.example/upload/" + this.Afbeelding_stadion;
                }
                return res;
            }
        }
        public Dictionary<String, String> Data
        {
            get
            {
                // Only filled fields are added, in the order stadium, capacity, users and
                // nickname, each under a translated label. Dictionary.Add throws if two labels
                // translate to the same text.
                var data = new Dictionary<String, String>();
                if (!String.IsNullOrEmpty(Stadion))
                {
                    data.Add("stadion".Translate(), Stadion);
                }
                if (!String.IsNullOrEmpty(Capaciteit))
                {
                    data.Add("capaciteit".Translate(), Capaciteit);
                }
                if (!String.IsNullOrEmpty(Bespelers))
                {
                    data.Add("bespelers".Translate(), Bespelers);
                }
                if (!String.IsNullOrEmpty(Bijnaam))
                {
                    data.Add("bijnaam".Translate(), Bijnaam);
                }
                return data;
            }
        }
    }
}
