using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace WK2014
{
    public static class Utils
    {
        /// <summary>
        /// Leest een ingebedde resource (bv. "Html.Template_Pagina.html") als tekst; leeg als die niet bestaat
        /// </summary>
        public static string GetEmbeddedResource(string name)
        {
            using (Stream stream = typeof(Utils).GetTypeInfo().Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                    return "";
                using (var reader = new StreamReader(stream))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Een tekst in het tekst-template; lege template blijft leeg
        /// </summary>
        public static string GetTekstHtml(string content)
        {
            var template = GetEmbeddedResource("Html.Template_Tekst.html");
            if (!String.IsNullOrEmpty(template))
            {
                template = template.Replace("[#CONTENT#]", content);
                // remove unwanted tags
                template = CleanTags(template);
            }
            return template;
        }

        /// <summary>
        /// Verwijdert de placeholders ([#...#]) die niet vervangen zijn
        /// </summary>
        public static string CleanTags(string html)
        {
            return Regex.Replace(html, @"\[#[A-Z]+#\]", "");
        }

        /// <summary>
        /// Datum in het Nederlands, bv. "za. 14 juni 2014"
        /// </summary>
        public static string FormatDatum(DateTime datum, string format)
        {
            return datum.ToString(format, new CultureInfo("nl-NL"));
        }

        /// <summary>
        /// Html van de banner voor dit type en toestel
        /// </summary>
        public static string GetBannerHtml(BannerType type, DeviceType device)
        {
            return String.Format("<html><body style='margin:0;padding:0'><img src='http://data.supporters.example/upload/banners/{0}_{1}.png' width='100%' /></body></html>",
                type.ToString().ToLowerInvariant(), device.ToString().ToLowerInvariant());
        }
    }
}
