using System.Xml.Serialization;

namespace Ixledex.CashRegister.Messages
{
    /// <summary>
    /// A numbered line of the receipt header or footer.
    /// </summary>
    public class SimpleText : CashRegisterMessage
    {
        public int RowNum { get; set; }
        public string Content { get; set; }

        [XmlIgnore]
        public bool IsReadOnly { get; set; }
    }

    public class HeaderSimpleText : SimpleText
    {
    }

    public class FooterSimpleText : SimpleText
    {
    }

    public enum TcuAlign
    {
        Viz_Left,
        Viz_Middle,
        Viz_Right,
    }
}
