/*
 * Round-trips lists through XlsHandler's .xlsx writer and reader and checks how bool and date
 * cells store their values. The row types cover string, decimal, nullable, bool and enum columns,
 * more than 26 columns, and a type the workbook has no sheet for. Each test writes its own temp
 * file, deleted in Dispose. The static IsDecimalCellsEnabled and IsBoldHeaderEnabled switches are
 * set in try and reset in finally, so later tests see the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.Common.Common;
using Xunit;

namespace Tests.Common
{
    public class XlsRow
    {
        public string Name { get; set; }
        public decimal Price { get; set; }
        public int? Code { get; set; }
        public bool Active { get; set; }
        public Currency Currency { get; set; }
        public decimal? Discount { get; set; }
    }

    public class OtherRow
    {
        public string Text { get; set; }
    }

    public class WideRow
    {
        public string A { get; set; } public string B { get; set; } public string C { get; set; } public string D { get; set; } public string E { get; set; }
        public string F { get; set; } public string G { get; set; } public string H { get; set; } public string I { get; set; } public string J { get; set; }
        public string K { get; set; } public string L { get; set; } public string M { get; set; } public string N { get; set; } public string O { get; set; }
        public string P { get; set; } public string Q { get; set; } public string R { get; set; } public string S { get; set; } public string T { get; set; }
        public string U { get; set; } public string V { get; set; } public string W { get; set; } public string X { get; set; } public string Y { get; set; }
        public string Z { get; set; } public string Last { get; set; }
    }

    public class XlsHandlerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own Guid-named file.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");

        /// <summary>
        /// The second row leaves Code and Discount null, so empty nullable cells are round-tripped.
        /// </summary>
        private static readonly List<XlsRow> Rows = new List<XlsRow>
        {
            new XlsRow { Name = "Kenyér", Price = 350.5m, Code = 7, Active = true, Currency = Currency.EUR, Discount = 12.5m },
            new XlsRow { Name = "Tej", Price = 300m, Code = null, Active = false, Currency = Currency.HUF },
        };

        /// <summary>
        /// Fields are joined with | and rows with ;, so a null becomes an empty field; the second
        /// row gives Tej|300||False|HUF|. Decimals format with the current culture on both sides.
        /// </summary>
        private static string Text(IEnumerable<XlsRow> rows) => string.Join(";", rows.Select(r => $"{r.Name}|{r.Price}|{r.Code}|{r.Active}|{r.Currency}|{r.Discount}"));

        public void Dispose() => File.Delete(file);

        [Fact]
        public void AListWrittenToXlsIsReadBack()
        {
            XlsHandler.ToXls(file, Rows);

            Assert.Equal(Text(Rows), Text(XlsHandler.FromXls<XlsRow>(file)));
        }

        [Fact]
        public void NumberCellsAreReadBackUnderAHungarianCulture()
        {
            try
            {
                // Only the write uses decimal cells; the read then runs under hu-HU, where the
                // decimal separator is a comma.
                XlsHandler.IsDecimalCellsEnabled = true;
                XlsHandler.ToXls(file, Rows);
            }
            finally
            {
                XlsHandler.IsDecimalCellsEnabled = false;
            }

            // Text also runs under hu-HU, so both sides print 350.5 as 350,5 and only the parsed
            // values differ if parsing fails.
            HungarianCulture.Run(() => Assert.Equal(Text(Rows), Text(XlsHandler.FromXls<XlsRow>(file))));
        }

        [Fact]
        public void ATypeOfMoreThan26ColumnsAndABoldSheetWithoutAListAreWritten()
        {
            // Last is the 27th property, past column Z, so its cell needs a two-letter column
            // reference.
            XlsHandler.ToXls(file, new List<WideRow> { new WideRow { A = "első", Z = "zé", Last = "utolsó" } });
            Assert.Equal(("első", "zé", "utolsó"), XlsHandler.FromXls<WideRow>(file).Select(r => (r.A, r.Z, r.Last)).Single());

            XlsHandler.IsBoldHeaderEnabled = true;
            try
            {
                // A null list still produces a workbook, written here with bold headers on, and
                // FromXls then returns null.
                XlsHandler.ToXls(file, (List<XlsRow>)null);
            }
            finally
            {
                XlsHandler.IsBoldHeaderEnabled = false;
            }
            Assert.Null(XlsHandler.FromXls<XlsRow>(file));
        }

        [Fact]
        public void BoolAndDateCellsHoldTheirSpreadsheetForms()
        {
            HungarianCulture.Run(() =>
            {
                // Booleans are stored as 1 and 0 and dates as ISO 8601 text with a T separator,
                // whatever the current culture.
                Assert.Equal(("1", "0"), (new BoolCell("A", true, 2).CellValue.Text, new BoolCell("A", false, 3).CellValue.Text));
                Assert.Equal("2026-12-14T08:30:05", new DateCell("B", new DateTime(2026, 12, 14, 8, 30, 5), 2).CellValue.Text);
            });
        }

        [Fact]
        public void AWorkbookWithoutTheTypesSheetGivesNull()
        {
            XlsHandler.ToXls(file, Rows);

            // The workbook was written for XlsRow, so asking for OtherRow gives null rather than
            // an exception or an empty list.
            Assert.Null(XlsHandler.FromXls<OtherRow>(file));
        }
    }
}
