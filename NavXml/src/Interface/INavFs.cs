/*
 * Printed record contract holding a decimal Sum and the Wdn string.
 */
namespace NavXml.Interface
{
    public interface INavFs : INavPrinted, INavXmlRecord
    {
        decimal Sum { get; set; }
        string Wdn { get; set; }
    }
}
