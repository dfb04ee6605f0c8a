namespace WK2014.BL
{
    public class Vertaling : WK2014.BL.Contracts.BusinessEntityBase
    {
        #region Generated Properties

        /// <summary>
        /// De ID van de vertaling
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Indexed so translations can be looked up by Code.
        /// </summary>
        [SQLite.Indexed]
        public string Code { get; set; }
        public string Tekst { get; set; }
        #endregion
    }
}
