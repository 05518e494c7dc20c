/*
 * Extends the base record contract with two timestamps, a decimal amount and a string.
 */
using System;

namespace NavXml.Interface
{
    public interface INavTud : INavXmlRecord
    {
        DateTime Old { get; set; }
        DateTime New { get; set; }
        decimal Cht { get; set; }
        string Cas { get; set; }
    }
}
