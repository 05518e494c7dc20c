namespace NavXml.Interface
{
    public interface INavCashOut : INavFinancial, INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Belső készpénz mozgatás oka
        /// </summary>
        string Rsn { get; set; } // reason
    }
}
