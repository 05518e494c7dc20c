/*
 * Plain data messages for products, collectors, cashiers, vouchers and VAT categories, read from
 * and written to the register through IOfflineProxy. Each inherits CashRegisterMessage, so IsValid
 * runs DataAnnotations validation, though none is declared here. The auto-properties never raise
 * PropertyChanged. Every property is public get/set, so XmlSerializer writes each one as an
 * element of the same name.
 */
namespace Ixledex.CashRegister.Messages
{
    /// <summary>
    /// Termék (PLU).
    /// </summary>
    public class Plu : CashRegisterMessage
    {
        /// <summary>
        /// When SetPlus runs with deleteAll false, the register stub matches products by Code: an
        /// uploaded product replaces the one with the same Code, and the others stay.
        /// </summary>
        public int Code { get; set; }
        public string Name { get; set; }
        public decimal Price { get; set; }
        public int? CollectorCode { get; set; }
        public string VatCode { get; set; }
        public bool IsOneItem { get; set; }
        public bool IsOpenedPrice { get; set; }
        public bool IsEmpties { get; set; }
        public string BarCode { get; set; }
        public bool IsProgrammed { get; set; }
        /// <summary>
        /// Kapcsolt termék kódja.
        /// </summary>
        public int? Connected { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
    }

    /// <summary>
    /// Gyűjtő.
    /// </summary>
    public class Collector : CashRegisterMessage
    {
        /// <summary>
        /// Collectors, cashiers, vouchers and footer lines are uploaded as one whole list. SetPlus
        /// is the only setter with a deleteAll choice.
        /// </summary>
        public int Code { get; set; }
        public string Name { get; set; }
        public string VatCode { get; set; }
        public bool IsOneItem { get; set; }
        public bool IsProgrammed { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Price { get; set; }
        public bool PriceFinal { get; set; }
    }

    /// <summary>
    /// Pénztáros.
    /// </summary>
    public class User : CashRegisterMessage
    {
        public int Code { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
        public decimal MaxDiscount { get; set; }
        public decimal MaxExtraCharge { get; set; }
        public bool HasPassword { get; set; }
        public bool TurnOnPassword { get; set; }
    }

    /// <summary>
    /// Utalvány.
    /// </summary>
    public class Voucher : CashRegisterMessage
    {
        public string Name { get; set; }
        public Currency Currency { get; set; }
        public decimal MinValue { get; set; }
    }

    public enum Currency
    {
        HUF,
        EUR,
    }

    /// <summary>
    /// Áfa kategória.
    /// </summary>
    public class Vat : CashRegisterMessage
    {
        /// <summary>
        /// IOfflineProxy has GetVats but no setter, so VAT categories are only read from the
        /// register.
        /// </summary>
        public string Code { get; set; }
        public decimal Rate { get; set; }
    }
}
