/*
 * Extends the base record contract with four string fields and nothing else.
 */
namespace NavXml.Interface
{
    public interface INavOpr : INavXmlRecord
    {
        string Ods { get; set; }
        string Odr { get; set; }
        string Odf { get; set; }
        string Osf { get; set; }
    }
}
