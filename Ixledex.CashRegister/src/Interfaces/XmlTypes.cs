/*
 * Holds the register's number and date values as raw text. [XmlText] maps each element's text
 * content straight to Value without parsing, and ToString gives that text back unchanged.
 */
using System.Xml.Serialization;

namespace Ixledex.CashRegister.Interfaces.Types
{
    /// <summary>
    /// The register's decimal as text, with a comma separator.
    /// </summary>
    public class XmlDecimal
    {
        [XmlText]
        public string Value { get; set; }

        public override string ToString() => Value;
    }

    /// <summary>
    /// Same shape as XmlDecimal; the nullable, date and date-time variants differ only by type
    /// name.
    /// </summary>
    public class XmlNullableDecimal
    {
        [XmlText]
        public string Value { get; set; }

        public override string ToString() => Value;
    }

    public class XmlDate
    {
        [XmlText]
        public string Value { get; set; }

        public override string ToString() => Value;
    }

    public class XmlDateTime
    {
        [XmlText]
        public string Value { get; set; }

        public override string ToString() => Value;
    }

    public class XmlNullableDateTime
    {
        [XmlText]
        public string Value { get; set; }

        public override string ToString() => Value;
    }
}
