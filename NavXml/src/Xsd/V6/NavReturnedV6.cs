using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Visszáru record.
    /// </summary>
    public class NavReturnedV6 : NavEmptiesV6, INavReturned
    {
        /// <summary>
        /// Visszáru record.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavReturnedV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The row must be a P18; all amounts come from the empties base.
            Parse((P18) row);
        }

        private void Parse(P18 row)
        {
            // Overrides the record type set by the base.
            Type = NavXmlRecordType.Returned;
        }
    }
}
