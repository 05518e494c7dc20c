/*
 * A returned-goods record is parsed exactly like an empties record by the base constructor. Then
 * VDB is stored as Vdb and OriginalBillId, and Type is set to Returned, overriding the empties
 * type.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Visszáru
    /// </summary>
    public class NavReturnedV5 : NavEmptiesV5, INavReturned
    {
        public NavReturnedV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            if (row is P18 rekP18)
            {
                OriginalBillId = Vdb = rekP18.VDB;
            }

            Type = NavXmlRecordType.Returned;
        }

        public string Vdb { get; set; }
    }
}
