namespace NavXml.Interface
{
    /// <summary>
    /// The member names match EVC codes regardless of case, and member order matters: Lcl is the
    /// value used when a code does not parse.
    /// </summary>
    public enum EvcTypes
    {
        /// <summary>
        /// Helyi események
        /// </summary>
        Lcl,
        /// <summary>
        /// Pin bevitel válasza
        /// </summary>
        Pin,
        /// <summary>
        /// Pof bevitel válasza
        /// </summary>
        Pof,
        /// <summary>
        /// Belső nyitás (számlázó gép napzárásaként zajló művelet)
        /// </summary>
        Bdn,
        /// <summary>
        /// Újrakezdés pénzkezelési szakaszból szektor nem lekérdezhető állapotban
        /// </summary>
        Rst,
        /// <summary>
        /// Belső készpénzmozgás
        /// </summary>
        Bls,
        /// <summary>
        /// Belső készpénzmozgás visszavonása
        /// </summary>
        Blf,
        /// <summary>
        /// Pénzváltás snowbird módban
        /// </summary>
        Tri,
        /// <summary>
        /// Pénzváltás visszavonása snowbird módban
        /// </summary>
        Trf,
        /// <summary>
        /// Nyitó tartály feltöltése
        /// </summary>
        Cho,
        /// <summary>
        /// Utalvány belépése
        /// </summary>
        Mgi,
        /// <summary>
        /// Utalvány kilépése (maradvány tartályból kivétel)
        /// </summary>
        Mgo,
        /// <summary>
        /// Ügyfélváltás
        /// </summary>
        Eur,
        /// <summary>
        /// Tartály üzembeállítása
        /// </summary>
        Stb,
        /// <summary>
        /// Tartály üzembeállításának visszavonása
        /// </summary>
        Stf,
        /// <summary>
        /// Schengeni bevitel
        /// </summary>
        Scb,
        /// <summary>
        /// Schengeni bevitel visszavonása
        /// </summary>
        Scf,
        /// <summary>
        /// Yucoho bevitel
        /// </summary>
        Ych,
        /// <summary>
        /// Bizonylat nyomtatás
        /// </summary>
        Prn,
        /// <summary>
        /// Rendezetlen pénzbevételezés
        /// </summary>
        Cri,
        /// <summary>
        /// Rendezetlen pénzkiadás
        /// </summary>
        Cro,
    }
}
