using System;
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    /// <summary>
    /// Implementation of a NAV Normal Invoice data structure.
    /// </summary>
    public class NavNormalV6 : NavFinancialV6, INavNormal
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file which contain this record.</param>
        public NavNormalV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // Uses "as" so a non-P10 row leaves only Type set and every other field at its
            // default.
            Parse(row as P10);
        }

        private void Parse(P10 p10)
        {
            Type = NavXmlRecordType.Normal;
            if (p10 == null)
                return;

            // Only the exact string "1" marks cancellation; any other value, including null, means
            // not cancelled.
            IsCancelled = p10.CNC == "1";
            Id = p10.NSZ;
            Nsz = p10.NSZ;
            Iid = p10.IID;
            Itl = GetTetels(p10.ITL);
            Drc = GetDrc(p10.DRC);
            Rnd = p10.RND.ToDecimal();
            Tra = p10.TRA.ToDecimal();
            Rcv = p10.RCV.ToDecimal();
            Pnu = p10.PNU;
            Sum = p10.SUM.ToDecimal();
            Nyl = p10.NYL;

            // Sum and Rnd are assigned twice from the same source; SumValue mirrors Sum.
            SumValue = Sum = p10.SUM.ToDecimal();
            Rnd = p10.RND.ToDecimal();
            Ved = GetSzemely(p10.VED);
            //CTS Rendelés ellenőrzési időpontja (összevont fájlok esetén kötelező elem)
            FinalizedDate = p10.CTS.DecodeDate();
            // Transactions and Items always start empty here; no payment or item data is copied
            // into them.
            Transactions = new List<NavTransaction>();
            Items = new List<INavXmlRecordItem>();
        }

        /// <summary>
        /// Storno items of the record.
        /// </summary>
        public List<INavXmlRecordItem> StornoItems { get; set; }

        /// <summary>
        /// Total sum of the record.
        /// </summary>
        public decimal Sum { get; set; }

        /// <summary>
        /// Discount rate.
        /// </summary>
        public decimal Dcn { get; set; }

        /// <summary>
        /// Required sum to pay (the amount can be decimal)
        /// </summary>
        public decimal Rnd { get; set; }

        /// <summary>
        /// Amount parsed from INP by the V5 invoice; not filled by this parser.
        /// </summary>
        public decimal Inp { get; set; }

        public decimal Bck { get; set; }

        public string Hcn { get; set; }

        /// <summary>
        /// More currency payments in one transaction.
        /// </summary>
        public Dictionary<string, decimal> Gyj { get; set; }


        /// <summary>
        /// Taxes by type.
        /// </summary>
        public Dictionary<string, decimal> Tax { get; set; }

        /// <summary>
        /// Receipt sequence number
        /// </summary>
        public string Nsz { get; set; }

        /// <summary>
        /// Invoice number - only set in Invoice class not in Receipt class.
        /// </summary>
        public string Iid { get; set; }

        /// <summary>
        /// Cashier's data
        /// Only filled if VED xml element fields are available.
        /// </summary>
        public NavSzemely Ved { get; set; }

        public string Nyl { get; set; }
    }
}
