/*
 * Printed financial record contract that adds the IsFromEvt flag and an integer Dno.
 */
namespace NavXml.Interface
{
    public interface INavDayOpen : INavFinancial, INavPrinted, INavXmlRecord
    {
        bool IsFromEvt { get; set; }

        /// <summary>
        /// Nyitási számláló
        /// </summary>
        int Dno { get; set; }
    }
}
