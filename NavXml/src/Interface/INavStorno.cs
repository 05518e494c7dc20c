using System.Collections.Generic;

namespace NavXml.Interface
{
    public interface INavStorno : INavFinancial, INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Sztornó bizonylat száma
        /// </summary>
        string Sbs { get; set; }
        /// <summary>
        /// Sztornózott bizonylat száma
        /// </summary>
        string Sbn { get; set; }
        string Vda { get; set; }
        decimal Sto { get; set; }
        decimal Pcr { get; set; }
        Dictionary<string, decimal> Gyj { get; set; }
    }
}
