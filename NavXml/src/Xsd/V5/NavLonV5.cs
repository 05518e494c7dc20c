/*
 * Reads a V5 LON element into a record and publishes its APN on the NavXmlFile, where records of
 * other types built later read it.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    public class NavLonV5 : NavXmlRecordV5, INavLon
    {
        public NavLonV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            ParseV5((LON_tip)row);

            // The base constructor skips Apn for LON rows, so this record's own APN is the source
            // of the value later records copy from xmlFile.Apn.
            xmlFile.Apn = Apn;
        }

        private void ParseV5(LON_tip lon)
        {
            Type = NavXmlRecordType.Lon;
            Apn = lon.APN;
            Tsz = lon.TSZ;
        }

        public string Tht { get; set; }
        public string Lfn { get; set; }
        public string Tsz { get; set; }
    }
}
