/*
 * Builds spreadsheet cells of four kinds, each fully set up in its constructor from a column
 * header, a value and a row index. Each constructor sets the cell's data type, then its reference,
 * then its content. The reference is the header text with the row number appended, so header "C"
 * with index 7 gives "C7". Text goes into an inline string inside the cell, while booleans, dates
 * and decimals are written as CellValue text.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Ixledex.ServiceMain.Common.Common
{
    public class TextCell : Cell
    {
        public TextCell(string header, string text, int index)
        {
            DataType =
                CellValues.InlineString;

            CellReference =
                header + index;

            // An inline string keeps the text inside the cell itself, so no shared string table
            // has to be kept in step with these cells.
            var inlineString = new InlineString();
            var t = new DocumentFormat.OpenXml.Spreadsheet.Text();
            t.Text = text;
            inlineString.Text = t;

            InlineString =
                inlineString;
        }
    }

    public class BoolCell : Cell
    {
        public BoolCell(string header, bool b, int index)
        {
            DataType =
                CellValues.Boolean;

            CellReference =
                header + index;

            // A boolean cell stores "1" or "0".
            CellValue =
                new DocumentFormat.OpenXml.Spreadsheet.CellValue(b ? "1" : "0");

        }
    }

    public class DateCell : Cell
    {
        public DateCell(string header, DateTime d, int index)
        {
            DataType =
                CellValues.Date;

            CellReference =
                header + index;

            // A date cell stores ISO 8601 text, whatever the machine's regional settings.
            CellValue =
                new DocumentFormat.OpenXml.Spreadsheet.CellValue(d.ToString("s", System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    public class DecimalCell : Cell
    {
        public DecimalCell(string header, decimal d, int index)
        {
            DataType =
                CellValues.Number;

            CellReference =
                header + index;

            // Invariant culture keeps '.' as the decimal separator, so 1234.5m is written as
            // "1234.5" on any machine, as the Number type requires.
            CellValue =
                new DocumentFormat.OpenXml.Spreadsheet.CellValue(d.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
