using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Occasional event record.
    /// </summary>
    public class NavIvV6 : NavFinancialV6, INavIv
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavIvV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // Overrides whatever type the financial base assigned; all parsing of amounts is left
            // to the base.
            Type = NavXmlRecordType.Iv;
        }
    }
}
