/*
 * Builds a normal receipt from a P10N row: header values, sold and cancelled item lists, totals,
 * the GYJ and TAX dictionaries, and a transaction list from the payment data. GetItemsFrom turns
 * the flat ITL and DTL element lists into items. The payment block feeds both the payment
 * properties and the transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    public class NavNormalV5 : NavFinancialV5, INavNormal
    {
        public NavNormalV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The as cast gives null for any other row type, and Parse then sets only Type,
            // leaving every other value as the base left it.
            Parse(row as P10N);
        }

        private void Parse(P10N p10N)
        {
            Type = NavXmlRecordType.Normal;

            if (p10N == null)
                return;

            IsCancelled = p10N.CNC == "1";
            Id = p10N.NSZ;
            // Items is replaced with a new list here, so anything already in it is dropped.
            Items = new List<INavXmlRecordItem>();
            Items.AddRange(GetItemsFrom(p10N.ITL));
            StornoItems = new List<INavXmlRecordItem>();
            StornoItems.AddRange(GetItemsFrom(p10N.DTL));
            FinalizedDate = p10N.CTS.DecodeDate();
            // Sum and SumValue both take SUM as written; they are not recomputed from the items.
            SumValue = Sum = p10N.SUM.ToDecimal();
            Dcn = p10N.DCN.ToDecimal();
            Rnd = p10N.RND.ToDecimal();
            Inp = p10N.INP.ToDecimal();
            Bck = p10N.BCK.ToDecimal();
            Hcn = p10N.HCN;
            Gyj = GetGyjDict(p10N.GYJ);
            Tax = GetGyjDict(p10N.TAX);

            var fm1 = p10N.PMD.FM1.ToDecimal();
            var fm2 = p10N.PMD.FM2.ToDecimal();
            var fm3 = p10N.PMD.FM3.ToDecimal();
            Transactions = new List<NavTransaction>();

            // The three fixed payment kinds only get a transaction when nonzero, while the
            // matching payment properties below are set even when zero.
            if (fm1 != 0)
                Transactions.Add(new NavTransaction(TransactionType.CashPaymentFromCustomer, Currencies.HUF, fm1));
            if (fm2 != 0)
                Transactions.Add(new NavTransaction(TransactionType.CreditCardPayment, Currencies.HUF, fm2));
            if (fm3 != 0)
                Transactions.Add(new NavTransaction(TransactionType.VoucherPayment, Currencies.HUF, fm3));

            if (p10N.PMD.FMV != null )
            {
                // Each FMV entry whose tags and values pair up becomes a cash payment transaction.
                // CurrencyPayment ends up with the other-currency value of the last entry that has one.
                foreach (var fmv in p10N.PMD.FMV)
                {
                    var transaction = GetTransactionFrom(fmv, TransactionType.CashPaymentFromCustomer);
                    if (transaction == null)
                        continue;
                    Transactions.Add(transaction);
                    
                    var otherCurrencyValue = transaction.OtherCurrencyValue;
                    if (otherCurrencyValue != null)
                        CurrencyPayment = otherCurrencyValue.Value;
                }
            }

            // CashPayment takes only FM1; FMV amounts are not added to it.
            CashPayment = fm1;
            CardPayment = fm2;
            VoucherPayment = fm3;
            // Cash input, change and rounding are always added last, even at zero. FM1 1000, FM3
            // 500, INP 2000, BCK 1000, RND 0 and no FMV give five transactions: cash 1000, voucher
            // 500, input 2000, change 1000 and rounding 0.
            Transactions.Add(new NavTransaction(TransactionType.CashInput, Currencies.HUF, Inp));
            Transactions.Add(new NavTransaction(TransactionType.CashChange, Currencies.HUF, Bck));
            Transactions.Add(new NavTransaction(TransactionType.Rounding, Currencies.HUF, Rnd));
        }

        /// <summary>
        /// The flat ITL element list is turned into items. Each NA starts a new item and stores the
        /// previous one. UN, IU, QY, SU and VC fill the current item and are ignored before the
        /// first NA. Decimals are parsed with the invariant culture, as the journal files write them.
        /// </summary>
        internal static IEnumerable<NavXmlRecordItemV5> GetItemsFrom(Tetel itl)
        {
            var list = new List<NavXmlRecordItemV5>();

            if (itl == null || itl.ItemsElementName == null)
                return list;

            NavXmlRecordItemV5 item = null;
            // Names and values are matched by index, so Items must be at least as long as
            // ItemsElementName. Element names outside the switch are skipped.
            for (int indx = 0; indx < itl.ItemsElementName.Length; indx++)
            {
                // A repeated field before the next NA overwrites the earlier value. NA Bread, QY
                // 2, SU 600, NA Milk, SU 300 give two items: Bread with quantity 2 and sum 600,
                // and Milk with sum 300 and no quantity.
                switch (itl.ItemsElementName[indx])
                {
                    case ItemsChoiceType1.NA:
                        {
                            if (item != null)
                                list.Add(item);
                            item = new NavXmlRecordItemV5 { ProductName = itl.Items[indx] };
                        }
                        break;
                    case ItemsChoiceType1.UN:
                        {
                            if (item != null)
                                item.UnitPrice = itl.Items[indx].ToDecimal();
                        }
                        break;
                    case ItemsChoiceType1.IU:
                        {
                            if (item != null)
                                item.ProductUnit = itl.Items[indx];
                        }
                        break;
                    case ItemsChoiceType1.QY:
                        {
                            if (item != null)
                                item.Quantity = itl.Items[indx].ToDecimal();
                        }
                        break;
                    case ItemsChoiceType1.SU:
                        {
                            if (item != null)
                                item.SumValue = itl.Items[indx].ToDecimal();
                        }
                        break;
                    case ItemsChoiceType1.VC:
                        {
                            if (item != null)
                                item.VatCode = itl.Items[indx];
                        }
                        break;
                }
            }

            // The last item is never stored by an NA, so it is added here once the list ends.
            if (item != null)
                list.Add(item);

            return list;
        }

        public List<INavXmlRecordItem> StornoItems { get; set; }
        public decimal Sum { get; set; }
        public decimal Dcn { get; set; }
        public decimal Rnd { get; set; }
        public decimal Inp { get; set; }
        public decimal Bck { get; set; }
        public string Hcn { get; set; }
        public Dictionary<string, decimal> Gyj { get; set; }
        public Dictionary<string, decimal> Tax { get; set; }
    }
}
