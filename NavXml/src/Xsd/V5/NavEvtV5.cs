/*
 * Builds an event record from a V5 EVT element: the base constructor reads the shared header, then
 * EVC becomes an EvcTypes value and EVD is kept as text.
 */
using System;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    public class NavEvtV5 : NavXmlRecordV5, INavEvt
    {
        public NavEvtV5(EVT_tip evtTip, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(evtTip, elementType, xmlFile)
        {
            EvcTypes evc;
            // Matching ignores case, so "pin" gives Pin; unknown or null text makes TryParse fail,
            // and evc stays at its default, Lcl.
            Enum.TryParse(evtTip.EVC, true, out evc);
            Evc = evc;
            Evd = evtTip.EVD;
            Type = NavXmlRecordType.Evt;
        }

        public EvcTypes Evc { get; set; }
        public string Evd { get; set; }
    }
}
