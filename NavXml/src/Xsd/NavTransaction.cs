/*
 * Holds one money movement of a receipt: its kind, its amount in the default currency and,
 * optionally, an amount in another currency; the enums list the movement kinds and the currencies
 * the constructors take.
 */
namespace NavXml.Xsd
{
    /// <summary>
    /// Egy pénzmozgás a bizonylaton: forintban, és ha más pénznemben történt, annak összegével és
    /// árfolyamával.
    /// </summary>
    public class NavTransaction
    {
        public NavTransaction(TransactionType type, Currencies currency, decimal value)
        {
            Type = type;
            DefaultCurrencyValue = value;
        }

        /// <summary>
        /// Chains to the first constructor for Type and DefaultCurrencyValue, then sets
        /// OtherCurrencyValue, which stays null for objects built with the first constructor alone.
        /// </summary>
        public NavTransaction(TransactionType type, Currencies currency, decimal value, Currencies otherCurrency, decimal otherValue, decimal rate)
            : this(type, currency, value)
        {
            OtherCurrencyValue = otherValue;
        }

        public TransactionType Type { get; }
        public decimal DefaultCurrencyValue { get; }
        public decimal? OtherCurrencyValue { get; }
    }

    public enum TransactionType
    {
        CashPaymentFromCustomer,
        CreditCardPayment,
        VoucherPayment,
        CashInput,
        CashChange,
        Rounding,
        CashIn,
        CashOut,
    }

    public enum Currencies
    {
        HUF,
        EUR,
    }
}
