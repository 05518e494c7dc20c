/*
 * Supplies the shared base for the financial V6 records. The constructor reads ZQQ from any row
 * type by reflection. The helper methods turn generated person and item arrays into NavSzemely and
 * NavTetel objects for derived Parse methods. The payment and item properties are only declared
 * here, and derived classes or callers fill them.
 */
using System;
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V6;

namespace NavXml.Xsd.V6
{
    public class NavFinancialV6 : NavPrintedV6, INavFinancial
    {
        /// <summary>
        /// FillZqq runs after the base record constructor and before the derived class's Parse.
        /// </summary>
        protected NavFinancialV6(object row, ItemsChoiceType7 elementType, NavXmlFile xmlFile) : base(row, elementType, xmlFile)
        {
            FillZqq(row);
        }

        private void FillZqq(object row)
        {
            // ZQQ is read by reflection because the row types differ; rows without a public ZQQ
            // string array property leave Zqq null.
            if (row.GetType().GetProperty("ZQQ")?.GetValue(row) is string[] array)
            {
                // An empty array leaves Zqq null instead of setting an empty string.
                if (array.Length > 0)
                {
                    // The parts are joined with no separator, so ["ab","cd"] becomes "abcd".
                    this.Zqq = string.Join("", array);
                }
            }
        }

        /// <summary>
        /// Only the first person in the array is used; null or empty input gives null.
        /// </summary>
        protected NavSzemely GetSzemely(szemely_tip[] array)
        {
            if (array == null) return null;
            if (array.Length == 0) return null;
            return GetSzemely(array[0]);
        }

        protected NavSzemely GetSzemely(szemely_tip ved)
        {
            if (ved == null) return null;
            return new NavSzemely
            {
                Asz = ved.ASZ,
                Hsz = ved.HSZ,
                Irs = ved.IRS,
                Kzj = ved.KZJ,
                Kzt = ved.KZT,
                Nam = ved.NAM,
                Tel = ved.TEL
            };
        }

        /// <summary>
        /// Each Tetel holds a flat list of tagged values, and every NA tag starts a new item. For
        /// example, tags [NA, QY, NA, SU] give two items: the first has a quantity and the second
        /// has a sum. Items is expected to be at least as long as ItemsElementName.
        /// </summary>
        protected List<NavTetel> GetTetels(Tetel[] tetelArray)
        {
            var tetels = new List<NavTetel>();
            if (tetelArray == null) return tetels;
            foreach (var tetel in tetelArray)
            {
                // Null entries and entries without tag names are skipped.
                if (tetel?.ItemsElementName == null) continue;
                NavTetel navTetel = null;
                for (var i = 0; i < tetel.ItemsElementName.Length; i++)
                {
                    var elementName = tetel.ItemsElementName[i];
                    var value = tetel.Items[i];
                    switch (elementName)
                    {
                        case ItemsChoiceType2.NA:
                            // Stores the item built so far before starting the next one.
                            if (navTetel != null) tetels.Add(navTetel);
                            navTetel = new NavTetel { Na = value };
                            break;
                        case ItemsChoiceType2.IU:
                            // Tags before the first NA find navTetel null and throw
                            // NullReferenceException, so each run of tags must begin with NA.
                            navTetel.Iu = value;
                            break;
                        case ItemsChoiceType2.PN:
                            navTetel.Pn = value;
                            break;
                        case ItemsChoiceType2.QY:
                            navTetel.Qy = value.ToDecimal();
                            break;
                        case ItemsChoiceType2.RM:
                            // RM may repeat, so its values are collected into a list created on
                            // first use.
                            if (navTetel.Rm == null)
                            {
                                navTetel.Rm = new List<string>();
                            }
                            navTetel.Rm.Add(value);
                            break;
                        case ItemsChoiceType2.SU:
                            navTetel.Su = value.ToDecimal();
                            break;
                        case ItemsChoiceType2.TY:
                            var isParsed = Enum.TryParse(value, true, out NavTetelJelleg ty);
                            // An unparsable TY value becomes NavTetelJelleg.None instead of
                            // failing.
                            navTetel.Ty = isParsed ? ty : NavTetelJelleg.None;
                            break;
                        case ItemsChoiceType2.UN:
                            navTetel.Un = value.ToDecimal();
                            break;
                        case ItemsChoiceType2.VC:
                            navTetel.Vc = value;
                            break;
                        default:
                            // Any tag not handled above stops parsing with an exception.
                            throw new ArgumentOutOfRangeException();
                    }
                }

                // Stores the last item, which no following NA has flushed.
                if (navTetel != null) tetels.Add(navTetel);
            }

            return tetels;
        }

        public string Zqq { get; set; }
        public IList<NavTransaction> Transactions { get; set; }
        public decimal SumValue { get; set; }
        public decimal CashPayment { get; set; }
        public decimal CardPayment { get; set; }

        public decimal VoucherPayment { get; set; }
        public decimal CurrencyPayment { get; set; }

        public List<INavXmlRecordItem> Items { get; set; }

        public string OriginalBillId { get; set; }
        public CurrencyCollection Drc { get; set; }
        public List<NavTetel> Itl { get; set; }
        public decimal Tra { get; set; }
        public decimal Rcv { get; set; }
        public string Pnu { get; set; }
    }
}
