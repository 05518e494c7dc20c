/*
 * Combines the financial, printed and base record contracts and adds no members.
 */
namespace NavXml.Interface
{
    public interface INavIv : INavFinancial, INavPrinted, INavXmlRecord
    {
    }
}
