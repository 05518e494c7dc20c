/*
 * Builds the file information record from an INF_tip row. The properties are filled by reflection
 * instead of by explicit assignments, and the Dfw value is then copied onto the owning NavXmlFile.
 */
using System.Reflection;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavInfV6 : NavXmlRecordV6, INavInf
    {
        public NavInfV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            ParseV6((INF_tip)row);
            // Has to follow ParseV6, because Dfw is only set by it.
            xmlFile.Dfw = Dfw;
        }

        public string Dfh { get; set; }
        public string Dft { get; set; }
        public string Dmt { get; set; }
        public string Dmf { get; set; }
        public string Akn { get; set; }
        public string Nam { get; set; }
        public string Irs { get; set; }
        public string Tel { get; set; }
        public string Kzt { get; set; }
        public string Kzj { get; set; }
        public string Hsz { get; set; }
        public string Vat { get; set; }
        public string Gsm { get; set; }
        public string Tna { get; set; }
        public string Tzc { get; set; }
        public string Tcy { get; set; }
        public string Tkn { get; set; }
        public string Tkj { get; set; }
        public string Thh { get; set; }
        public string Dph { get; set; }
        public string Dpv { get; set; }
        public string Dps { get; set; }
        public string Vcc { get; set; }
        public string Mis { get; set; }
        public string Com { get; set; }
        public string Xmv { get; set; }
        public string Dty { get; set; }
        public string Drv { get; set; }
        public string Dfw { get; set; }
        public string Dme { get; set; }
        public string Dms { get; set; }
        public string Dpf { get; set; }
        public string Tsz { get; set; }

        private void ParseV6(INF_tip inf)
        {
            Type = NavXmlRecordType.Inf;
            // GetProperties on the runtime type also returns inherited public string properties,
            // so those are overwritten too when the row has a matching name.
            foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.PropertyType == typeof(string))
                {
                    // Looks up the row property by the uppercased name, so Dfh is read from DFH.
                    var rowProperty = inf.GetType().GetProperty(property.Name.ToUpper());
                    // Properties with no matching row property keep their current value.
                    if (rowProperty != null)
                        property.SetValue(this, rowProperty.GetValue(inf), null);
                }
            }
        }
    }
}
