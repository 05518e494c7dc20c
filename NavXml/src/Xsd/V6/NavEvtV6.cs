/*
 * Builds an event record from an EVT_tip row by mapping its code onto EvcTypes and keeping its
 * text.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavEvtV6 : NavXmlRecordV6, INavEvt
    {
        public NavEvtV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            var evt = (EVT_tip) row;
            // Case is ignored; an unknown code leaves Evc at the enum's default value.
            System.Enum.TryParse(evt.EVC, true, out Interface.EvcTypes evc);
            Evc = evc;
            Evd = evt.EVD;
            Type = NavXmlRecordType.Evt;
        }

        /// <summary>
        /// Leaves every property at its default, for callers that fill the record themselves.
        /// </summary>
        public NavEvtV6()
        {
        }

        public NavXml.Interface.EvcTypes Evc { get; set; }
        public string Evd { get; set; }
    }
}
