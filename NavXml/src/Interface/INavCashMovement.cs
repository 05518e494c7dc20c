using NavXml.Xsd.V6;

namespace NavXml.Interface
{
    public interface INavCashMovement : INavFinancial, INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Pénzmanipulátor azonosítója
        /// </summary>
        string Pms { get; set; }
        /// <summary>
        /// Belső készpénz mozgatás oka
        /// </summary>
        string Rsn { get; set; }
        /// <summary>
        /// Pénznemenkénti összegek.
        /// </summary>
        CurrencyCollection Drc { get; set; }
        /// <summary>
        /// Pénzváltás bevétel
        /// </summary>
        decimal Pba { get; set; }
        /// <summary>
        /// Pénzváltás kiadás
        /// </summary>
        decimal Prd { get; set; }
    }
}
