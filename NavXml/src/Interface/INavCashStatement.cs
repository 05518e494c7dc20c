namespace NavXml.Interface
{
    /// <summary>
    /// Tartály-összesítő, nem pénzügyi rekord.
    /// </summary>
    public interface INavCashStatement : INavPrinted, INavXmlRecord
    {
        /// <summary>
        /// Tartály azonosítója
        /// </summary>
        decimal Jba { get; set; }
        /// <summary>
        /// Tartály neve
        /// </summary>
        decimal Jbn { get; set; }
        /// <summary>
        /// Tartály aktuális pénznem
        /// </summary>
        decimal Jbk { get; set; }
        /// <summary>
        /// Összes bevételezés
        /// </summary>
        decimal Jbr { get; set; }
        /// <summary>
        /// Összes kivételezés
        /// </summary>
        decimal Jbv { get; set; }
        /// <summary>
        /// Belső kiadás
        /// </summary>
        decimal Jbb { get; set; }
        /// <summary>
        /// Belső bevétel
        /// </summary>
        decimal Jbe { get; set; }
        /// <summary>
        /// Kiszúrás (kiszúrt bankjegy darabszáma - opcionális: bemeneti, kimeneti,kiadás, bevétel)
        /// </summary>
        decimal Jka { get; set; }
        /// <summary>
        /// Elkészült kivételezés darabszáma
        /// </summary>
        decimal Jkv { get; set; }
        /// <summary>
        /// Technológiai doboz kiadás mennyisége
        /// </summary>
        decimal Jkb { get; set; }
        /// <summary>
        /// Technológiai doboz bevétel mennyisége
        /// </summary>
        decimal Jke { get; set; }
    }
}
