using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Hibaüzenetek.
    /// </summary>
    public class NavStaV6 : NavXmlRecordV6, INavSta
    {
        /// <summary>
        /// Hibaüzenetek.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavStaV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((STA_tip) row);
        }

        public string Smt { get; set; }

        public string Sac { get; set; }

        public string Ssg { get; set; }

        public string Sfl { get; set; }

        public string Sst { get; set; }

        private void Parse(STA_tip staTip)
        {
            // Copies the raw status strings; no values are validated.
            Type = NavXmlRecordType.Sta;
            Sst = staTip.SST;
            Sfl = staTip.SFL;
            Ssg = staTip.SSG;
            Sac = staTip.SAC;
            Smt = staTip.SMT;
        }
    }
}
