/*
 * Record contract with six string fields, which NavInfV5 fills from an INF element.
 */
namespace NavXml.Interface
{
    public interface INavInf : INavXmlRecord
    {
        string Dty { get; set; }
        string Drv { get; set; }
        string Dfw { get; set; }
        string Dme { get; set; }
        string Dms { get; set; }
        string Dpf { get; set; }
    }
}
