/*
 * Two stored record types, each pairing an indexed table name with its last edit time.
 */
using System;

using WK2014.BL.Contracts;
using SQLite;

namespace WK2014.BL
{
    public class Update : BusinessEntityBase 
    {
        [Indexed]
        public string Table { get; set; }
        public DateTime EditDate { get; set; }
    }

    public class UpdateDevice : BusinessEntityBase
    {
        [Indexed]
        public string Table { get; set; }
        public DateTime EditDate { get; set; }
    }
}
