using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// V6 Record. Storno record of a corrected transaction.
    /// </summary>
    public class NavStornoV6 : NavFinancialV6, INavStorno
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavStornoV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((P17) row);
        }

        private void Parse(P17 row)
        {
            Type = NavXmlRecordType.Storno;
            // Id and Sbs share the sequential document set number.
            Id = Sbs = row.SBS;
            Sbn = row.SBN;
            Rsn = row.RSN;
            // Only the first customer block is used; extra VED entries are ignored.
            if ((row.VED != null) && (row.VED.Length > 0))
                Ved = GetSzemely(row.VED[0]);
            // The single ITL is wrapped in an array to reuse the item reader.
            Itl = GetTetels(new[] {row.ITL});
            Sum = row.SUM.ToDecimal();
            Pcr = row.PCR.ToDecimal();
            Tra = row.TRA.ToDecimal();
            Rcv = row.RCV.ToDecimal();
            Pnu = row.PNU;
            Drc = GetDrc(row.DRC);
        }

        /// <summary>
        /// Sequential document set number.
        /// </summary>
        public string Sbs { get; set; }

        /// <summary>
        /// Number line sequencing.
        /// </summary>
        public string Sbn { get; set; }

        public string Vda { get; set; }


        /// <summary>
        /// VÉGÖSSZEG STORNO Nettó végösszeg.
        /// </summary>
        public decimal Sto { get; set; }

        public decimal Pcr { get; set; }

        public Dictionary<string, decimal> Gyj { get; set; }

        /// <summary>
        /// Magyarazat.
        /// </summary>
        public string Rsn { get; set; }

        /// <summary>
        /// Vevő adatok.
        /// </summary>
        public NavSzemely Ved { get; set; }

        /// <summary>
        /// Végösszeg storno: mínusz előjelű számérték.
        /// </summary>
        public decimal Sum { get; set; }
    }
}
