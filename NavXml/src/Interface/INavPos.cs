/*
 * Extends the base record contract with only three string fields.
 */
namespace NavXml.Interface
{
    public interface INavPos : INavXmlRecord
    {
        string Gsa { get; set; }
        string Gsb { get; set; }
        string Gsh { get; set; }
    }
}
