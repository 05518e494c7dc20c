/*
 * String-only record contract with Tht, Lfn and Tsz, implemented by NavLonV5.
 */
namespace NavXml.Interface
{
    public interface INavLon : INavXmlRecord
    {
        string Tht { get; set; }
        string Lfn { get; set; }
        string Tsz { get; set; }
    }
}
