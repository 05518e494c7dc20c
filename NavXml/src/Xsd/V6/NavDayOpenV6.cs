/*
 * Builds a day-open record from a CON_tip row, taking its day number and currency list.
 */
using System;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavDayOpenV6 : NavFinancialV6, INavDayOpen
    {
        public NavDayOpenV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            Parse((CON_tip)row);
        }

        public bool IsFromEvt { get; set; }
        public int Dno { get; set; }
        
        private void Parse(CON_tip conTip)
        {
            Type = NavXmlRecordType.DayOpen;
            IsFromEvt = false;
            // Convert.ToInt32 turns a null string into 0 and throws FormatException on non-numeric
            // text.
            Dno = Convert.ToInt32(conTip.DNO);
            Drc = GetDrc(conTip.DRC);
        }
    }
}
