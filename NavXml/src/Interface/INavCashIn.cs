/*
 * Contract for a printed financial record that also carries an Rsn string.
 */
namespace NavXml.Interface
{
    public interface INavCashIn : INavFinancial, INavPrinted, INavXmlRecord
    {
        string Rsn { get; set; } // reason
    }
}
