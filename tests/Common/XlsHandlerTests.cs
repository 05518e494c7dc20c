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
    }

    public class OtherRow
    {
        public string Text { get; set; }
    }

    public class XlsHandlerTests : IDisposable
    {
        private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");

        private static readonly List<XlsRow> Rows = new List<XlsRow>
        {
            new XlsRow { Name = "Kenyér", Price = 350.5m, Code = 7, Active = true, Currency = Currency.EUR },
            new XlsRow { Name = "Tej", Price = 300m, Code = null, Active = false, Currency = Currency.HUF },
        };

        private static string Text(IEnumerable<XlsRow> rows) => string.Join(";", rows.Select(r => $"{r.Name}|{r.Price}|{r.Code}|{r.Active}|{r.Currency}"));

        public void Dispose() => File.Delete(file);

        [Fact]
        public void AListWrittenToXlsIsReadBack()
        {
            XlsHandler.ToXls(file, Rows);

            Assert.Equal(Text(Rows), Text(XlsHandler.FromXls<XlsRow>(file)));
        }

        [Fact]
        public void AWorkbookWithoutTheTypesSheetGivesNull()
        {
            XlsHandler.ToXls(file, Rows);

            Assert.Null(XlsHandler.FromXls<OtherRow>(file));
        }
    }
}
