/*
 * Describes one menu entry that the SQLite library stores as a row, with Id indexed for lookups.
 * Fields marked Ignore exist only in memory. The read-only properties derive values from the
 * stored fields: the enum screen type, the icon address and the menu's pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WK2014.DAL;
using SQLite;

namespace WK2014.BL
{
    public class MenuItem : WK2014.BL.Contracts.BusinessEntityBase
    {
        [Indexed]
        public string Id { get; set; }
        public string Titel { get; set; }
        public string Icoon { get; set; }
        public int Volgorde { get; set; }
        public int Screentype { get; set; }

        /// <summary>
        /// Ignore keeps Action and Selected out of the table, so they are lost whenever the entry
        /// is reloaded.
        /// </summary>
        [Ignore]
        public Action Action { get; set; }

        [Ignore]
        public bool Selected { get; set; }

        public ScreenType Type
        {
            get
            {
                // A stored number not defined in ScreenType falls back to HTMLPAGINA.
                return Enum.IsDefined(typeof(ScreenType), Screentype) ? (ScreenType) Screentype : ScreenType.HTMLPAGINA;
            }
        }

        public string IcoonUrl
        {
            get
            {
                // An empty or missing icon name gives an empty string, not null.
                return !string.IsNullOrEmpty(Icoon) ? "http://data.sample.example/upload/" + Icoon : "";
            }
        }

        public List<Pagina> Paginas
        {
            get
            {
                // Every read calls DataManager again and builds a new list.
                return DataManager.GetPaginasMenu(Id).ToList();
            }
        }
    }
}
