using System.Collections.Generic;

namespace NavXml.Interface
{
    public interface INavDayClose : INavFinancial, INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Zárási számláló
        /// </summary>
        string Zsz { get; set; }
        /// <summary>
        /// Készpénz eltérés a napi lezárási célpénznemben (lekerekítetlen érték)
        /// </summary>
        Dictionary<string, decimal> Gyj { get; set; }
        /// <summary>
        /// Napi egyszerűsített számlával kibocsátott számla darabszáma
        /// </summary>
        decimal Nsf { get; set; }
        /// <summary>
        /// Napi nyugta darabszáma
        /// </summary>
        decimal Nsh { get; set; }
        /// <summary>
        /// Napi meghiúsult műveletek darabszáma
        /// </summary>
        decimal Nss { get; set; }
        /// <summary>
        /// Napi készpénzforgalmi összeg
        /// </summary>
        decimal Nsy { get; set; }
        /// <summary>
        /// Napi készpénz összege a pénztárgépben kerekítés nélkül
        /// </summary>
        decimal Nsv { get; set; }
        /// <summary>
        /// Napi kivét
        /// </summary>
        decimal Ndb { get; set; }
        /// <summary>
        /// Napi belső befizetés
        /// </summary>
        decimal Nes { get; set; }
        /// <summary>
        /// Napi visszáru összege
        /// </summary>
        decimal Nir { get; set; }
        /// <summary>
        /// Napi sztornó
        /// </summary>
        decimal Nst { get; set; }
        /// <summary>
        /// Napi sztornó számlák összege
        /// </summary>
        decimal Sts { get; set; }
        /// <summary>
        /// Napi kerekítés
        /// </summary>
        decimal Nsw { get; set; }
        /// <summary>
        /// Növények összesített értéke (napi)
        /// </summary>
        decimal Vss { get; set; }
        /// <summary>
        /// Készpénz mennyiség a pénztárgépben a napi zárás célpénznemében (lekerekített érték)
        /// </summary>
        decimal Nsg { get; set; }
    }
}
