/*
 * Extends the base record contract with five string fields and nothing else.
 */
namespace NavXml.Interface
{
    public interface INavSta : INavXmlRecord
    {
        string Smt { get; set; }
        string Sac { get; set; }
        string Ssg { get; set; }
        string Sfl { get; set; }
        string Sst { get; set; }
    }
}
