/*
 * Extends the financial and printed record contract with a list of storno items, several decimal
 * amounts, one string, and two string-keyed maps of decimal amounts.
 */
using System.Collections.Generic;

namespace NavXml.Interface
{
    public interface INavNormal : INavFinancial, INavPrinted, INavXmlRecord
    {
        List<INavXmlRecordItem> StornoItems { get; set; }
        decimal Sum { get; set; }
        decimal Dcn { get; set; }
        decimal Rnd { get; set; }
        decimal Inp { get; set; }
        decimal Bck { get; set; }
        string Hcn { get; set; }
        Dictionary<string, decimal> Gyj { get; set; }
        /// <summary>
        /// Adók áfakód szerint.
        /// </summary>
        Dictionary<string, decimal> Tax { get; set; }
    }
}
