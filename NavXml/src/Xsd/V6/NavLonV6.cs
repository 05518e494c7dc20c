using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Content of heartbeat records.
    /// </summary>
    public class NavLonV6 : NavXmlRecordV6, INavLon
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavLonV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // Throws InvalidCastException if the row is not a LON_tip.
            ParseV6((LON_tip) row);
            // The heartbeat record carries the APN for the whole file; later records copy
            // xmlFile.Apn in the base constructor, so this must run before they are built.
            xmlFile.Apn = Apn;
        }

        private void ParseV6(LON_tip lon)
        {
            Type = NavXmlRecordType.Lon;

            Apn = lon.APN;
            Tsz = lon.TSZ;
            Lfn = lon.LFN;
            Tht = lon.THT;
        }

        /// <summary>
        /// Technological data type.
        /// </summary>
        public string Tht { get; set; }

        /// <summary>
        /// File name.
        /// </summary>
        public string Lfn { get; set; }

        /// <summary>
        /// Technical data unit, 0 for CashRegister.
        /// </summary>
        public string Tsz { get; set; }
    }
}
