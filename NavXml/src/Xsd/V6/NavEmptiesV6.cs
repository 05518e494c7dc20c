/*
 * Builds an empties record from a P18 row after the financial base constructor has read the shared
 * header fields, mapping its person, item list, totals and currency list.
 */
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavEmptiesV6 : NavFinancialV6, INavEmpties
    {
        public NavEmptiesV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            Parse((P18)row);
        }

        private void Parse(P18 row)
        {
            Type = NavXmlRecordType.Empties;
            // The VBS value serves both as Vbs and as the record Id.
            Id = Vbs = row.VBS;
            Vdb = row.VDB;
            Rsn = row.RSN;
            Ved = GetSzemely(row.VED);
            Itl = GetTetels(row.ITL);
            Sum = row.SUM.ToDecimal();
            Pcr = row.PCR.ToDecimal();
            Tra = row.TRA.ToDecimal();
            Rcv = row.RCV.ToDecimal();
            Pnu = row.PNU;
            this.Drc = GetDrc(row.DRC);
        }

        /// <summary>
        /// Parse leaves Vda, Vts and Gyj unset.
        /// </summary>
        public string Vbs { get; set; }
        public string Vda { get; set; }
        public decimal Vts { get; set; }
        public decimal Pcr { get; set; }
        public System.Collections.Generic.Dictionary<string, decimal> Gyj { get; set; }
        public string Vdb { get; set; }
        public string Rsn { get; set; }
        public NavSzemely Ved { get; set; }
        public decimal Sum { get; set; }
    }
}
