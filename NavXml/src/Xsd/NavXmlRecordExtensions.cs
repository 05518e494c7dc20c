/*
 * Extension helpers that turn row text into dates and numbers, mapping null or empty text to
 * DateTime.MinValue or zero, and that return a row's ZQQ content as an ExpandoObject or an
 * XDocument.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Xml.Linq;
using NavXml.Xsd.Generated.V5;
using NavXml.Xsd.V5;

namespace NavXml.Xsd
{
    public static class NavXmlRecordExtensions
    {
        /// <summary>
        /// Üres vagy hiányzó dátum DateTime.MinValue.
        /// </summary>
        public static DateTime DecodeDate(this string value)
        {
            return string.IsNullOrEmpty(value) ? DateTime.MinValue : DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(this string value)
        {
            // Empty text and "0" both give 0m; with invariant culture and NumberStyles.Number,
            // "-1,234.50" parses to -1234.50, while text that fails to parse throws
            // FormatException.
            return string.IsNullOrEmpty(value) ? 0m : decimal.Parse(value, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        public static int ToInt(this string value)
        {
            return string.IsNullOrEmpty(value) ? 0 : int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        public static IDictionary<string, object> AsDictionary(this ExpandoObject expando)
        {
            return expando;
        }

        /// <summary>
        /// A sor ZQQ mezője ExpandoObject-ként, vagy null, ha nincs.
        /// </summary>
        public static ExpandoObject GetZqq(this RekFej row)
        {
            return (ExpandoObject)NavXmlRecordV5.GetZqq(row);
        }

        public static XDocument GetZqqXDoc(this RekFej row)
        {
            // Reflection finds only a public field named ZQQ; when it is missing or null the
            // result is null, otherwise the pieces are joined with no separator and parsed as one
            // document.
            var zqqArray = (string[])row.GetType().GetField("ZQQ")?.GetValue(row);
            return zqqArray == null ? null : XDocument.Parse(string.Join("", zqqArray));
        }
    }
}
