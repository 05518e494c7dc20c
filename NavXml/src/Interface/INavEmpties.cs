using System.Collections.Generic;

namespace NavXml.Interface
{
    public interface INavEmpties : INavFinancial, INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Biztonsági azonosító
        /// </summary>
        string Vbs { get; set; }
        /// <summary>
        /// Esedékesség dátuma
        /// </summary>
        string Vda { get; set; }
        /// <summary>
        /// A kiadott növények összesített értéke (opcionális, ha a VA elem megjelenik vagy a növények kategóriára találunk rekordot az ITL elemben)
        /// </summary>
        decimal Vts { get; set; }
        /// <summary>
        /// Növények üreségi százalékkal csökkentett értéke (opcionális, ha a VA elem megjelenik vagy a növények kategóriára találunk rekordot az ITL elemben)
        /// </summary>
        decimal Pcr { get; set; }
        /// <summary>
        /// Készpénz eltérés a napi lezárási célpénznemben (lekerekítetlen érték)
        /// </summary>
        Dictionary<string, decimal> Gyj { get; set; }
    }
}
