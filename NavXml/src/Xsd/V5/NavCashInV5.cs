using System;
using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Befizetés
    /// </summary>
    public class NavCashInV5 : NavFinancialV5, INavCashIn
    {
        public NavCashInV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The cast throws InvalidCastException unless row is a P13.
            Parse((P13)row);
        }

        /// <summary>
        /// Befizetés jellemzője
        /// </summary>
        public string Rsn { get; set; }

        private void Parse(P13 p13)
        {
            Type = NavXmlRecordType.CashIn;
            IsCancelled = p13.CNC == "1";
            Rsn = p13.RSN;
            FillNonTaxReceiptNumber(p13);
            NavTransaction transaction = GetTransactionFrom(p13.PIC, TransactionType.CashIn);
            // With a PIC whose tags and values pair up the amount may be in another currency and
            // CashPayment stays unset. Without one, PIA is taken as a HUF cash amount and also
            // counted as cash payment.
            if (transaction != null)
            {
                SumValue = transaction.DefaultCurrencyValue;
                if (transaction.OtherCurrencyValue != null)
                    CurrencyPayment = transaction.OtherCurrencyValue.Value;
            }
            else
            {
                transaction = new NavTransaction(TransactionType.CashIn, Currencies.HUF, p13.PIA.ToDecimal());
                SumValue = transaction.DefaultCurrencyValue;
                CashPayment = transaction.DefaultCurrencyValue;
            }
            // A cash-in record always carries exactly one transaction.
            Transactions = new List<NavTransaction>(1) { transaction };
        }
    }
}
