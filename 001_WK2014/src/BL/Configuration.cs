using WK2014.BL.Contracts;

namespace WK2014.BL
{
    /// <summary>
    /// Instelling van de app; UpdateManager.HasDataAlready telt deze tabel
    /// </summary>
    public class Configuration : BusinessEntityBase
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
