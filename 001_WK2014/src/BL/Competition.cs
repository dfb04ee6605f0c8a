using WK2014.BL.Contracts;

namespace WK2014.BL
{
    /// <summary>
    /// Een competitie van de dataservice: een groep ("Groep A") of een knock-outronde ("Achtste finales")
    /// </summary>
    public class Competition : BusinessEntityBase
    {
        public string CompNummer { get; set; }
        public string Naam { get; set; }
        public string Klasse { get; set; }
    }
}
