/*
 * Parses a P17 storno record. SBS becomes the Id, SBN the original bill id, and STO both Sto and
 * the cash payment. Receipt items come from Zqq, and one HUF cash-out transaction carries the NAV
 * sum, which is also SumValue.
 */
using NavXml.Interface;
using System.Collections.Generic;
using NavXml.Xsd.Generated.V5;
using System;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Sztornó
    /// </summary>
    public class NavStornoV5 : NavFinancialV5, INavStorno
    {
        public NavStornoV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            Parse((P17)row);
        }

        /// <summary>
        /// Sztornó bizonylat száma
        /// </summary>
        public string Sbs { get; set; }
        /// <summary>
        /// Sztornózott bizonylat száma
        /// </summary>
        public string Sbn { get; set; }
        public string Vda { get; set; }
        public decimal Sto { get; set; }
        public decimal Pcr { get; set; }
        public Dictionary<string, decimal> Gyj { get; set; }

        private void Parse(P17 p17)
        {
            Type = NavXmlRecordType.Storno;
            IsCancelled = p17.CNC == "1";
            Id = Sbs = p17.SBS;
            OriginalBillId = Sbn = p17.SBN;
            Vda = p17.VDA;
            CashPayment = Sto = p17.STO.ToDecimal();
            Pcr = p17.PCR.ToDecimal();
            Items.AddRange(GetReceiptItemsFromZqq(p17));

            // get NAV sum
            decimal navSum = default(decimal);
            // With valid ITL items, the NAV sum is the absolute value of the summed SU amounts, so
            // -200 and -50 give 250, and -200 with 50 gives 150. Otherwise STO is used with its
            // sign unchanged.
            if (HasValidItems(p17.ITL))
            {
                for (var i = 0; i < p17.ITL.Items.Length; i++)
                {
                    if (p17.ITL.ItemsElementName[i] == ItemsChoiceType1.SU)
                        navSum += (p17.ITL.Items[i].ToDecimal());
                }

                navSum = Math.Abs(navSum);
            }
            else
                navSum = p17.STO.ToDecimal();

            // Only one transaction is created, whatever the item count.
            Transactions = new List<NavTransaction> { new NavTransaction(TransactionType.CashOut, Currencies.HUF, navSum) };
            Gyj = GetGyjDict(p17.GYJ);
            SumValue = navSum;
        }
    }
}
