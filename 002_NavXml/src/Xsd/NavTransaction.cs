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
            DefaultCurrency = currency;
            DefaultCurrencyValue = value;
        }

        public NavTransaction(TransactionType type, Currencies currency, decimal value, Currencies otherCurrency, decimal otherValue, decimal rate)
            : this(type, currency, value)
        {
            OtherCurrency = otherCurrency;
            OtherCurrencyValue = otherValue;
            Rate = rate;
        }

        public TransactionType Type { get; }
        public Currencies DefaultCurrency { get; }
        public decimal DefaultCurrencyValue { get; }
        public Currencies? OtherCurrency { get; }
        public decimal? OtherCurrencyValue { get; }
        public decimal? Rate { get; }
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
