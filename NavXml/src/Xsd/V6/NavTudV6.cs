using System;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Cash register check control code data.
    /// </summary>
    public class NavTudV6 : NavXmlRecordV6, INavTud
    {
        /// <summary>
        /// Cash register check control code data.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavTudV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The row must be a TUD_tip or the cast throws.
            Parse((TUD_tip) row);
        }

        /// <summary>
        /// Earlier datetime of the file.
        /// </summary>
        public DateTime Old { get; set; }

        /// <summary>
        /// Later datetime of the file.
        /// </summary>
        public DateTime New { get; set; }

        /// <summary>
        /// Total sum of cash registration checksums.
        /// </summary>
        public decimal Cht { get; set; }

        public string Cas { get; set; }

        private void Parse(TUD_tip tudTip)
        {
            Type = NavXmlRecordType.Tud;

            // The base reads OLD again as CreationDate for TUD rows, so both values match.
            Old = tudTip.OLD.DecodeDate();
            New = tudTip.NEW.DecodeDate();
            Cht = tudTip.CHT.ToDecimal();
            Cas = tudTip.CAS;
        }
    }
}
