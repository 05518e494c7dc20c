using System;
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Operative information about cash register session data.
    /// </summary>
    public class NavOprV6 : NavXmlRecordV6, INavOpr
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavOprV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((OPR_tip) row);
        }

        /// <summary>
        /// Operative cash register parameters.
        /// </summary>
        public List<OccRecord> Occ { get; set; }

        /// <summary>
        /// Taxpayer is exempt from the 0% VAT.
        /// </summary>
        public string Prv { get; set; }

        /// <summary>
        /// Connected to network.
        /// </summary>
        public string Net { get; set; }

        /// <summary>
        /// Cash register software version code.
        /// </summary>
        public string Ods { get; set; }

        /// <summary>
        /// Cash register (control unit) serial number.
        /// </summary>
        public string Odr { get; set; }

        /// <summary>
        /// Product version of the cash register software.
        /// </summary>
        public string Odf { get; set; }

        /// <summary>
        /// Combines SSG+POS+ODS.Cash register serial number.
        /// </summary>
        public string Osf { get; set; }

        private void Parse(OPR_tip oprTip)
        {
            Type = NavXmlRecordType.Opr;

            Ods = oprTip.ODS;
            Odr = oprTip.ODR;
            Odf = oprTip.ODF;
            Osf = oprTip.OSF;
            Net = oprTip.NET;
            Prv = oprTip.PRV;
            Occ = new List<OccRecord>();
            // With no OCC items the list stays empty rather than null.
            if (oprTip.OCC.Items == null || oprTip.OCC.ItemsElementName == null)
                return;
            // Items arrive as a flat name/value stream: each NCC starts a new record and the next
            // non-NCC item is its value. A value before any NCC is dropped; a second value
            // overwrites the first.
            OccRecord prevOcc = null;
            for (var i = 0; i < oprTip.OCC.ItemsElementName.Length; i++)
            {
                if (oprTip.OCC.ItemsElementName[i] == ItemsChoiceType6.NCC)
                {
                    // Example: NCC "A", ECC "1", NCC "B" gives two records, A: 1 and B with a null
                    // value.
                    prevOcc = new OccRecord {N = oprTip.OCC.Items[i]};
                    Occ.Add(prevOcc);
                }
                else
                {
                    if (prevOcc != null)
                        prevOcc.E = oprTip.OCC.Items[i];
                }
            }
        }

        /// <summary>
        /// Operative terminal parameter record.
        /// </summary>
        public class OccRecord
        {
            /// <summary>
            /// Value.
            /// </summary>
            public string E;

            /// <summary>
            /// Property name. ('Tartalomazonosító','Üzletkód','Fiókkód','Digitális aláírás mértéke',
            /// 'Tesztmód','Verziószám','Pénzintézeti azonosító','Összefűzött fájlok egyedi számos mezejének értékösszege')
            /// </summary>
            public string N;

            // ReSharper disable once FormatStringProblem
            /// <summary>
            /// Formatted output to use in debug mode in visual studio.
            /// </summary>
            /// <returns>Formatted string {N}: {E}</returns>
            public override string ToString()
            {
                // Null parts print as empty text.
                return string.Format("{0}: {1}", N, E);
            }
        }
    }
}
