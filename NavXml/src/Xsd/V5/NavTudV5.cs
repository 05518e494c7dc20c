/*
 * Reads a TUD_tip data-retention record. OLD and NEW are decoded into dates with DecodeDate, CHT
 * becomes a decimal, CAS stays a string, and the record type is set to Tud. Any other row type
 * fails at the cast.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;
using System;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Adóügyi adatmegőrzés
    /// </summary>
    public class NavTudV5 : NavXmlRecordV5, INavTud
    {
        public NavTudV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((TUD_tip)row);
        }

        public DateTime Old { get; set; }
        public DateTime New { get; set; }
        public decimal Cht { get; set; }
        public string Cas { get; set; }

        private void Parse(TUD_tip tud)
        {
            Type = NavXmlRecordType.Tud;
            Old = tud.OLD.DecodeDate();
            New = tud.NEW.DecodeDate();
            Cht = tud.CHT.ToDecimal();
            Cas = tud.CAS;
        }
    }
}
