/*
 * One line item of a record, with its VAT code, product name and unit, unit price, quantity and
 * sum.
 */
namespace NavXml.Interface
{
    public interface INavXmlRecordItem
    {
        string VatCode { get; set; }
        string ProductName { get; set; }
        decimal UnitPrice { get; set; }
        string ProductUnit { get; set; }
        decimal Quantity { get; set; }
        decimal SumValue { get; set; }
    }
}
