/*
 * Holds one page record, stored in SQLite and read from JSON, and derives three values from its
 * fields: full upload URLs for its icon and image, and an HTML page built from an embedded
 * template. Html uses AfbeeldingUrl, so both follow the same rule: a missing image file name gives
 * an empty URL and no image tag.
 */
using System;
using WK2014.BL.Contracts;
using Newtonsoft.Json;
using SQLite;

namespace WK2014.BL
{
    public class Pagina : BusinessEntityBase
    {
        [Indexed]
        public string Id { get; set; }

        /// <summary>
        /// The JSON key differs from the property name, so the mapping is set explicitly here.
        /// </summary>
        [JsonProperty("pagina_rubriek_id")]
        public string MenuId { get; set; }

        public string Naam { get; set; }

        public string Tekst { get; set; }

        public string Afbeelding { get; set; }

        public string Icoon { get; set; }

        public int Volgorde { get; set; }

        public int Screentype { get; set; }


        #region Calculated properties
        /// <summary>
        /// When no icon file name is stored, this returns String.Empty rather than a URL ending in
        /// a slash.
        /// </summary>
        public string IcoonUrl
        {
            get
            {
                var iconUrl = String.Empty;

                if (!String.IsNullOrEmpty(this.Icoon))
                    iconUrl = String.Format("http://data.supporters.example/upload/{0}", Icoon);

                return iconUrl;
            }
        }

        public string AfbeeldingUrl
        {
            get
            {
                var supUrl = String.Empty;

                if (!String.IsNullOrEmpty(this.Afbeelding))
                    supUrl = String.Format("http://data.supporters.example/upload/{0}", Afbeelding);

                return supUrl;
            }
        }

        public string Html
        {
            get
            {
                var template = Utils.GetEmbeddedResource("Html.Template_Pagina.html");

                // A null or empty template is returned unchanged.
                if (!String.IsNullOrEmpty(template))
                {
                    // Each Replace swaps every occurrence, and a placeholder whose field is empty
                    // stays in the text for the CleanTags step below.
                    if (!String.IsNullOrEmpty(this.Naam))
                        template = template.Replace("[#TITLE#]", this.Naam);

                    if (!String.IsNullOrEmpty(this.Tekst))
                        template = template.Replace("[#CONTENT#]", this.Tekst);

                    if (!String.IsNullOrEmpty(this.AfbeeldingUrl))
                    {
                        var afbeelding = String.Format("<img src='{0}' width='100%' />", AfbeeldingUrl);

                        template = template.Replace("[#IMAGE#]", afbeelding);
                    }

                    template = Utils.CleanTags(template);
                }

                return template;
            }
        }

        public ScreenType Type
        {
            // Stored numbers that ScreenType does not define fall back to HTMLPAGINA instead of
            // producing an undefined enum value.
            get { return Enum.IsDefined(typeof(ScreenType), this.Screentype) ? (ScreenType)(this.Screentype) : ScreenType.HTMLPAGINA; }
        }
        #endregion
    }
}
