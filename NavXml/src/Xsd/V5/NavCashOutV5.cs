using System.Collections.Generic;
using NavXml.Interface;
using NavXml.Xsd.Generated.V5;

namespace NavXml.Xsd.V5
{
    /// <summary>
    /// Kivét
    /// </summary>
    public class NavCashOutV5 : NavFinancialV5, INavCashOut
    {
        public NavCashOutV5(object row, ItemsChoiceType6 elementType, NavXmlFile xmlFile)
            : base(row, elementType, xmlFile)
        {
            // The cast throws InvalidCastException unless row is a P14.
            Parse((P14)row);
        }

        /// <summary>
        /// Kivét jellemzője
        /// </summary>
        public string Rsn { get; set; }

        private void Parse(P14 p14)
        {
            Type = NavXmlRecordType.CashOut;
            IsCancelled = p14.CNC == "1";
            Rsn = p14.RSN;
            FillNonTaxReceiptNumber(p14);
            NavTransaction transaction = GetTransactionFrom(p14.POC, TransactionType.CashOut);
            // With a POC whose tags and values pair up the amount may be in another currency and
            // CashPayment stays unset. Without one, POA is taken as a HUF cash amount and counted
            // as both the sum and cash payment.
            if (transaction != null)
            {
                SumValue = transaction.DefaultCurrencyValue;
                if (transaction.OtherCurrencyValue != null)
                    CurrencyPayment = transaction.OtherCurrencyValue.Value;
            }
            else
            {
                var cashSum = p14.POA.ToDecimal();
                transaction = new NavTransaction(TransactionType.CashOut, Currencies.HUF, cashSum);
                SumValue = CashPayment = cashSum;
            }
            // A cash-out record always carries exactly one transaction.
            Transactions = new List<NavTransaction>(1) { transaction };
        }
    }
}
