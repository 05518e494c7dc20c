/*
 * Turns a V5 INF element into a record of six strings and hands its Dfw value to the owning
 * NavXmlFile.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    public class NavInfV5 : NavXmlRecordV5, INavInf
    {
        public NavInfV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The cast throws InvalidCastException when the row is not an INF_tip.
            ParseV5((INF_tip)row);

            // This must follow ParseV5, because Dfw is only filled there; before that the property
            // is still null.
            xmlFile.Dfw = Dfw;
        }

        private void ParseV5(INF_tip inf)
        {
            Type = NavXmlRecordType.Other;
            Dty = inf.DTY;
            Drv = inf.DRV;
            Dfw = inf.DFW;
            Dme = inf.DME;
            Dms = inf.DMS;
            Dpf = inf.DPF;
        }

        public string Dty { get; set; }
        public string Drv { get; set; }
        public string Dfw { get; set; }
        public string Dme { get; set; }
        public string Dms { get; set; }
        public string Dpf { get; set; }
    }
}
