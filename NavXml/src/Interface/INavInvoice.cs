/*
 * Financial record contract adding an Iid, a Vda string and the taxer's id, name and address.
 */
namespace NavXml.Interface
{
    public interface INavInvoice : INavFinancial, INavPrinted, INavXmlRecord
    {
        string Iid { get; set; }
        string Vda { get; set; }
        string TaxerId { get; set; }
        string TaxerName { get; set; }
        string TaxerAddress { get; set; }
    }
}
