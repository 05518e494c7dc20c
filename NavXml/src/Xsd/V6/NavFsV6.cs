/*
 * Builds an Fs record from an FSN_tip row: the constructor casts the row, then Parse sets the
 * record type and copies SUM as a decimal and WDN as text.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavFsV6 : NavPrintedV6, INavFs
    {
        public NavFsV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            // The row must be an FSN_tip; other types throw InvalidCastException.
            Parse((FSN_tip) row);
        }

        private void Parse(FSN_tip fs)
        {
            // This runs after the base constructor, so it replaces any type the base assigned.
            Type = NavXmlRecordType.Fs;
            Sum = fs.SUM.ToDecimal();
            Wdn = fs.WDN;
        }
        
        public decimal Sum {get; set; }
        public string Wdn {get; set; }
    }
}
