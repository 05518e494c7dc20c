/*
 * Event record contract: an EvcTypes code in Evc plus the Evd string.
 */
namespace NavXml.Interface
{
    public interface INavEvt : INavXmlRecord
    {
        EvcTypes Evc { get; set; }
        string Evd { get; set; }
    }
}
