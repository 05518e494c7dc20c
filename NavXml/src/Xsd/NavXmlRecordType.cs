/*
 * Enums for the kinds of record built from journal rows and for an item's kind; NavTetelJelleg
 * sets None to 0, so an unset value reads as None.
 */
namespace NavXml.Xsd
{
    public enum NavXmlRecordType
    {
        Normal,
        Storno,
        Returned,
        Empties,
        CashIn,
        CashOut,
        CashMovement,
        CashStatement,
        DayOpen,
        DayClose,
        OtherPrinted,
        Fs,
        Iv,
        Evt,
        Inf,
        Lon,
        Opr,
        Pos,
        Sta,
        Tud,
        Other,
    }

    /// <summary>
    /// Tétel jellege (TY).
    /// </summary>
    public enum NavTetelJelleg
    {
        None = 0,
        Termek = 1,
        Szolgaltatas = 2,
        Dij = 3,
    }
}
