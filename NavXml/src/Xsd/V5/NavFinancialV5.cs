/*
 * Base type for financial records in the V5 XML model: it stores payment totals, transactions and
 * receipt items, and gives derived classes helpers that turn parsed elements into those values.
 * GetTransactionFrom scans parallel arrays of element kinds and values, and it also overwrites
 * CurrencyPayment, so calling it changes the record's state. GetReceiptItemsFromZqq walks a
 * dynamic ExpandoObject tree taken from the row, while both GetGyjDict overloads read alternating
 * strings as key and amount pairs.
 */
using NavXml.Xsd.Generated.V5;
using System;
using System.Collections.Generic;
using System.Linq;
using NavXml.Interface;
using System.Collections;
using System.Linq.Expressions;
using System.Dynamic;

namespace NavXml.Xsd.V5
{
    public abstract class NavFinancialV5 : NavPrintedV5, INavFinancial
    {
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        public List<INavXmlRecordItem> Items { get; set; } = new List<INavXmlRecordItem>();

        protected NavFinancialV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
        }

        protected NavFinancialV5()
        {
        }

        #region INavFinancial
        public IList<NavTransaction> Transactions { get; set; }

        public decimal SumValue { get; set; }

        public decimal CashPayment { get; set; }

        public decimal CardPayment { get; set; }
        public decimal VoucherPayment { get; set; }
        public decimal CurrencyPayment { get; set; }
        public string OriginalBillId { get; set; }

        #endregion //INavFinancial

        /// <summary>
        /// Returns null when either array is missing or empty, or when their lengths differ;
        /// otherwise Items[i] is the value of the kind named at ItemsElementName[i].
        /// </summary>
        protected NavTransaction GetTransactionFrom(Valuta_adatok valutaAdatok, TransactionType transactionType)
        {
            if (valutaAdatok?.ItemsElementName == null)
            {
                return null;
            }

            if (valutaAdatok.Items == null || valutaAdatok.ItemsElementName.Length == 0)
            {
                return null;
            }

            if (valutaAdatok.Items.Length != valutaAdatok.ItemsElementName.Length)
            {
                return null;
            }

            // A kind that never appears stays 0, and if a kind appears twice the later value wins.
            decimal cam = 0;
            decimal cra = 0;
            decimal cft = 0;
            for (int i = 0; i < valutaAdatok.Items.Length; i++)
            {
                switch (valutaAdatok.ItemsElementName[i])
                {
                    case ItemsChoiceType2.CAM:
                        cam = valutaAdatok.Items[i].ToDecimal();
                        break;
                    case ItemsChoiceType2.CRA:
                        cra = valutaAdatok.Items[i].ToDecimal();
                        break;
                    case ItemsChoiceType2.CFT:
                        cft = valutaAdatok.Items[i].ToDecimal();
                        break;
                    default:
                        continue;
                }
            }

            // Side effect: the record's CurrencyPayment is set from the CAM value whenever a
            // transaction is built.
            this.CurrencyPayment = cam;

            // Example: kinds [CAM, CRA, CFT] with values ["10", "400", "4000"] pass 4000 with HUF,
            // then 10 with EUR, then 400.
            return new NavTransaction(transactionType, Currencies.HUF, cft, Currencies.EUR, cam, cra);
        }

        /// <summary>
        /// Follows ZQQ, then Z10, then DTL, then item, and returns an empty list when the row
        /// yields no tree.
        /// </summary>
        internal static IEnumerable<NavXmlRecordItemV5> GetReceiptItemsFromZqq(RekFej row)
        {
            var items = new List<NavXmlRecordItemV5>();
            
            ExpandoObject dict = row.GetZqq();

            if (dict != null)
            {
                var z10 = (ExpandoObject)((ExpandoObject)dict.AsDictionary()["ZQQ"]).AsDictionary()["Z10"];

                // A DTL holding a plain string carries no item entries.
                if (z10.AsDictionary()["DTL"] is string)
                {
                    return new List<NavXmlRecordItemV5>();
                }

                var dtl = (ExpandoObject)z10.AsDictionary()["DTL"];

                // The item node is a List when there are several entries and a single
                // ExpandoObject when there is one; the single entry is wrapped so one loop handles
                // both.
                var itemList = dtl.AsDictionary()["item"] as List<object>;
                if (itemList == null)
                {
                    itemList = new List<object>();
                    itemList.Add(dtl.AsDictionary()["item"] as ExpandoObject);
                }

                foreach (ExpandoObject entry in itemList)
                {
                    var itemDict = entry.AsDictionary();

                    // IU is optional and defaults to an empty string; every other key is read
                    // without a presence check.
                    var item = new NavXmlRecordItemV5()
                    {
                        ProductName = itemDict["NA"] as string,
                        ProductUnit = itemDict.Keys.Contains("IU") ? itemDict["IU"] as string : string.Empty,
                        VatCode = itemDict["VC"] as string,
                        UnitPrice = (itemDict["UN"] as string).ToDecimal(),
                        Quantity = (itemDict["QY"] as string).ToDecimal(),
                        SumValue = (itemDict["SU"] as string).ToDecimal(),
                    };

                    items.Add(item);
                }
            }

            return items;
        }

        protected Dictionary<string, decimal> GetGyjDict(GyujtoF gyujtoF)
        {
            var dict = new Dictionary<string, decimal>();

            if (gyujtoF?.Items == null || gyujtoF.ItemsElementName == null)
            {
                return dict;
            }

            // Example: ["A", "5", "B", "7", "C"] gives {A: 5, B: 7}, since the bound Length - 1
            // drops an unpaired last string. A repeated key makes Dictionary.Add throw.
            for (int i = 0; i < gyujtoF.Items.Length - 1; i += 2)
            {
                dict.Add(
                    gyujtoF.Items[i],
                    gyujtoF.Items[i + 1].ToDecimal()
                    );
            }

            return dict;
        }
        /// <summary>
        /// Same pairing as the GyujtoF overload.
        /// </summary>
        protected Dictionary<string, decimal> GetGyjDict(GyujtoA gyujtoA)
        {
            var dict = new Dictionary<string, decimal>();

            if (gyujtoA?.Items == null || gyujtoA.ItemsElementName == null)
            {
                return dict;
            }

            for (int i = 0; i < gyujtoA.Items.Length - 1; i += 2)
            {
                dict.Add(
                    gyujtoA.Items[i],
                    gyujtoA.Items[i + 1].ToDecimal()
                    );
            }

            return dict;
        }

        /// <summary>
        /// True only when both arrays exist, have equal length and are not empty.
        /// </summary>
        protected bool HasValidItems(Tetel tetel)
        {
            if (tetel?.Items == null || tetel.ItemsElementName == null)
            {
                return false;
            }

            if (tetel.Items.Length != tetel.ItemsElementName.Length)
            {
                return false;
            }

            return tetel.Items.Length != 0;
        }
    }
}
