/*
 * Extends the base record contract with the members that the printed record types share.
 */
namespace NavXml.Interface
{
    public interface INavPrinted : INavXmlRecord
    {
        int Bsr { get; set; }
        /// <summary>
        /// Pénztáros.
        /// </summary>
        string Cashier { get; set; }
        string NavCrc { get; set; }
    }
}
