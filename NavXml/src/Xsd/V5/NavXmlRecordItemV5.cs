/*
 * Plain line item of a V5 record: product, unit, quantity, unit price, VAT code and line total.
 */
using NavXml.Interface;

namespace NavXml.Xsd.V5
{
    public class NavXmlRecordItemV5 : INavXmlRecordItem
    {
        public string? VatCode { get; set; }
        public string? ProductName { get; set; }
        public decimal UnitPrice { get; set; }
        public string? ProductUnit { get; set; }
        public decimal Quantity { get; set; }
        public decimal SumValue { get; set; }

        public override string ToString()
        {
            // The fields are pipe-joined in the order name, quantity, unit, price, VAT code, sum,
            // for example Bread|2|pcs|150|A|300; null strings show as empty.
            return $"{ProductName}|{Quantity}|{ProductUnit}|{UnitPrice}|{VatCode}|{SumValue}";
        }
    }
}
