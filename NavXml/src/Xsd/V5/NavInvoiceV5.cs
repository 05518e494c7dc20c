using System.Collections.Generic;
using System.Dynamic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Implementation of an Invoice record. Not used by all POS printer software.
    /// Structure as the same as NavNormalV5.
    /// </summary>
    public class NavInvoiceV5 : NavNormalV5, INavInvoice
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="row">Generated xml class instance.</param>
        /// <param name="elementType">Element type of the record.</param>
        /// <param name="xmlFile">Xml file element reference.</param>
        public NavInvoiceV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // Runs after the NavNormalV5 parse and overwrites its fields; the row must be a P10E.
            Parse((P10E) row);
        }

        /// <summary>
        /// Sequential unique number of the invoice.
        /// </summary>
        public string Iid { get; set; }

        /// <summary>
        /// Sends the invoice only.
        /// </summary>
        public string Vda { get; set; }

        /// <summary>
        /// Taxer number of the customer.
        /// </summary>
        public string TaxerId { get; set; }

        /// <summary>
        /// Taxer name of the taxt number of the customer.
        /// </summary>
        public string TaxerName { get; set; }

        /// <summary>
        /// Registered address of the company.
        /// </summary>
        public string TaxerAddress { get; set; }

        private void Parse(P10E p10E)
        {
            IsCancelled = p10E.CNC == "1";
            Id = p10E.NSZ;
            Items = new List<INavXmlRecordItem>();
            Items.AddRange(GetItemsFrom(p10E.ITL));
            StornoItems = new List<INavXmlRecordItem>();
            StornoItems.AddRange(GetItemsFrom(p10E.DTL));

            FinalizedDate = p10E.CTS.DecodeDate();

            Dcn = p10E.DCN.ToDecimal();
            Rnd = p10E.RND.ToDecimal();
            Inp = p10E.INP.ToDecimal();
            Bck = p10E.BCK.ToDecimal();
            Hcn = p10E.HCN;
            Iid = p10E.IID;
            Vda = p10E.VDA;
            Gyj = GetGyjDict(p10E.GYJ);
            Tax = GetGyjDict(p10E.TAX);
            ExpandoObject zqq = p10E.GetZqq();
            if (zqq != null)
            {
                // Expects the path ZQQ, Z14, line; a missing key throws KeyNotFoundException. A
                // single line is a text, not a list, and counts as fewer than two.
                var line = ((ExpandoObject) ((ExpandoObject) zqq.AsDictionary()["ZQQ"]).AsDictionary()["Z14"]).AsDictionary()["line"] as List<object> ?? new List<object>();
                // Three or more lines: tax number, name, address. Two lines: no tax number, so it
                // is set empty. Fewer leaves all three null.
                if (line.Count >= 3)
                {
                    TaxerId = line[0] as string;
                    TaxerName = line[1] as string;
                    TaxerAddress = line[2] as string;
                }
                else if (line.Count == 2)
                {
                    TaxerId = string.Empty;
                    TaxerName = line[0] as string;
                    TaxerAddress = line[1] as string;
                }
            }
            // PMD must be present or this throws.
            decimal fm1 = p10E.PMD.FM1.ToDecimal();
            decimal fm2 = p10E.PMD.FM2.ToDecimal();
            decimal fm3 = p10E.PMD.FM3.ToDecimal();

            Transactions = new List<NavTransaction>();
            // Zero amounts add no transaction, so the list holds only used payment modes.
            if (fm1 != 0)
                Transactions.Add(new NavTransaction(TransactionType.CashPaymentFromCustomer, Currencies.HUF, fm1));
            if (fm2 != 0)
                Transactions.Add(new NavTransaction(TransactionType.CreditCardPayment, Currencies.HUF, fm2));
            if (fm3 != 0)
                Transactions.Add(new NavTransaction(TransactionType.VoucherPayment, Currencies.HUF, fm3));
            if (p10E.PMD.FMV != null)
                foreach (var fmv in p10E.PMD.FMV)
                {
                    // An entry whose tags and values do not pair up gives no transaction.
                    var transaction = GetTransactionFrom(fmv, TransactionType.CashPaymentFromCustomer);
                    if (transaction == null)
                        continue;
                    Transactions.Add(transaction);
                    var otherCurrencyValue = transaction.OtherCurrencyValue;
                    // With several FMV entries, the last one carrying a currency value wins.
                    if (otherCurrencyValue != null)
                        CurrencyPayment = otherCurrencyValue.Value;
                }

            SumValue = Sum = p10E.SUM.ToDecimal();
            // The payment totals are set from the HUF fields even when they are zero.
            CashPayment = fm1;
            CardPayment = fm2;
            VoucherPayment = fm3;
        }
    }
}
