/*
 * Base for stored entities: auto-incrementing SQLite key plus Consumed flag, both hidden from XML
 * serialization.
 */
using System.Xml.Serialization;
using SQLite;

namespace WK2014.BL.Contracts
{
    public abstract class BusinessEntityBase : IBusinessEntity
    {
        [PrimaryKey]
        [XmlIgnore]
        [AutoIncrement]
        public int InternalId { get; set; }

        [XmlIgnore]
        public bool Consumed { get; set; }
    }
}
