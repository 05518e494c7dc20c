/*
 * Turns NAV journal XML into the accounting screen's grids: receipt rows with their items, and one
 * tax row per register day. The files come from one picked file, every XML file of a picked
 * folder, or a download of the register's journals for a date range. Each path ends in Read on a
 * worker task, which parses the files into the records field and calls Fill. Fill rebuilds both
 * lists from records, so changing ReceiptMode reruns it without reading files again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Microsoft.Practices.Prism.Commands;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;
using NavXml.Interface;
using NavXml.Xsd;
using NavXml.Xsd.V6;

namespace Ixledex.ServiceMain.ViewModels
{
    /// <summary>
    /// Accounting screen: the receipts of NAV journal files, read from disk or downloaded from the
    /// register, and their daily tax sums by VAT code.
    /// </summary>
    public class AccountingViewModel : ViewModelBase, IAccountingViewModel
    {
        /// <summary>
        /// These texts are both the choices shown and the values IsListed compares against, so
        /// changing one changes both.
        /// </summary>
        public const string AllReceipts = "Összes bizonylat";
        public const string LiveReceipts = "Éles bizonylatok";
        public const string TestReceipts = "Teszt bizonylatok";

        /// <summary>
        /// The choices of the receipt mode.
        /// </summary>
        public static IList<string> ReceiptModes { get; } = new[] { AllReceipts, LiveReceipts, TestReceipts };

        /// <summary>
        /// Downloaded journal files are saved here, under the working folder.
        /// </summary>
        public const string JournalFolder = "NavNaplo";

        /// <summary>
        /// Holds all records of the last Read; Read replaces it whole, so each new pick or download
        /// drops the records read before.
        /// </summary>
        private List<INavXmlRecord> records = new List<INavXmlRecord>();
        private IList<ReceiptRecord> receipts = new List<ReceiptRecord>();
        private IList<DailyTaxRecord> dailyTaxRows = new List<DailyTaxRecord>();
        private string receiptMode = AllReceipts;
        private bool showLog;
        /// <summary>
        /// Both dates start at today, so a download without changes asks for today's journals only.
        /// </summary>
        private DateTime downloadStartDate = DateTime.Today;
        private DateTime downloadEndDate = DateTime.Today;
        private string log = string.Empty;
        private bool isBusy;
        private string busyIndicatorContent;

        public AccountingViewModel()
        {
            DisplayText = "Könyvelés";
            ConvertXml = new DelegateCommand(ConvertXmlExecute);
            ConvertXmlDirectory = new DelegateCommand(ConvertXmlDirectoryExecute);
            Download = new DelegateCommand(DownloadExecute);
            ToXls = new DelegateCommand(ToXlsExecute);
            // The callback reports after each journal file; the busy text shows the index, then
            // the count, e.g. the second of five files shows 2 / 5.
            CommunicationHelper.Instance.Callback.DownloadLogProgressChanged +=
                (count, index) => BusyIndicatorContent = string.Format("Napló letöltése: {0} / {1}", index, count);
        }

        public DelegateCommand ConvertXml { get; private set; }
        public DelegateCommand ConvertXmlDirectory { get; private set; }
        public DelegateCommand Download { get; private set; }
        public DelegateCommand ToXls { get; private set; }

        public IList<ReceiptRecord> Receipts
        {
            get { return receipts; }
            private set
            {
                // Fill assigns a new list each time rather than changing this one; the
                // PropertyChanged raised here lets the grid pick it up.
                receipts = value;
                OnPropertyChanged(() => Receipts);
            }
        }

        public IList<DailyTaxRecord> DailyTaxRows
        {
            get { return dailyTaxRows; }
            private set
            {
                dailyTaxRows = value;
                OnPropertyChanged(() => DailyTaxRows);
            }
        }

        /// <summary>
        /// One of ReceiptModes: which receipts are listed and summed.
        /// </summary>
        public string ReceiptMode
        {
            get { return receiptMode; }
            set
            {
                receiptMode = value;
                OnPropertyChanged(() => ReceiptMode);
                // Fill runs synchronously on the setter's thread over the records already read.
                Fill();
            }
        }

        public bool ShowLog
        {
            get { return showLog; }
            set
            {
                showLog = value;
                OnPropertyChanged(() => ShowLog);
                // ShownLog is derived from ShowLog and Log, so it is raised when either changes.
                OnPropertyChanged(() => ShownLog);
            }
        }

        /// <summary>
        /// The log while it is shown; empty text closes the log row of the view.
        /// </summary>
        public string ShownLog
        {
            get { return ShowLog ? Log : string.Empty; }
        }

        public DateTime DownloadStartDate
        {
            get { return downloadStartDate; }
            set
            {
                downloadStartDate = value;
                OnPropertyChanged(() => DownloadStartDate);
            }
        }

        public DateTime DownloadEndDate
        {
            get { return downloadEndDate; }
            set
            {
                downloadEndDate = value;
                OnPropertyChanged(() => DownloadEndDate);
            }
        }

        public string Log
        {
            get { return log; }
            private set
            {
                log = value;
                OnPropertyChanged(() => Log);
                OnPropertyChanged(() => ShownLog);
            }
        }

        public bool IsBusy
        {
            get { return isBusy; }
            private set
            {
                isBusy = value;
                OnPropertyChanged(() => IsBusy);
            }
        }

        public string BusyIndicatorContent
        {
            get { return busyIndicatorContent; }
            private set
            {
                busyIndicatorContent = value;
                OnPropertyChanged(() => BusyIndicatorContent);
            }
        }

        private void ConvertXmlExecute()
        {
            var openFileDialog = new Microsoft.Win32.OpenFileDialog { Filter = "xml files (*.xml)|*.xml" };
            if (openFileDialog.ShowDialog() == true)
            {
                // Reading runs on a worker task, so the calling thread is not held while files are
                // parsed.
                Task.Run(() => Read(new[] { openFileDialog.FileName }));
            }
        }

        private void ConvertXmlDirectoryExecute()
        {
            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Files are read in case-insensitive path order, e.g. a.xml, B.xml, c.xml; the
                // order matters because Fill pairs day openings and closings by their position.
                Task.Run(() => Read(Directory.GetFiles(folderBrowserDialog.SelectedPath, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList()));
            }
        }

        /// <summary>
        /// The register's journal files of the date range are saved to JournalFolder and read.
        /// </summary>
        private void DownloadExecute()
        {
            Task.Run(() =>
            {
                // IsBusy is set inside the task, and the finally clause clears it on every path,
                // the early return included.
                IsBusy = true;
                BusyIndicatorContent = "Kapcsolódás...";
                try
                {
                    // A false result ends the download with nothing read, and the grids keep their
                    // current rows.
                    if (!CommunicationHelper.Instance.StartCommunication())
                    {
                        return;
                    }

                    // The dates go as picked; GetJournals sends only their day part.
                    var files = CommunicationHelper.Instance.OfflineProxy.GetJournals(DownloadStartDate, DownloadEndDate);
                    Directory.CreateDirectory(JournalFolder);
                    var fileNames = new List<string>();
                    foreach (var file in files)
                    {
                        // Only the file-name part of the name the register sends is kept, so each
                        // file lands directly in JournalFolder; File.WriteAllText overwrites a
                        // same-named file from an earlier download.
                        var fileName = Path.Combine(JournalFolder, Path.GetFileName(file.Name));
                        File.WriteAllText(fileName, file.Content);
                        fileNames.Add(fileName);
                    }

                    if (fileNames.Count == 0)
                    {
                        // Read still runs with the empty list, which clears records and empties
                        // both grids.
                        MessageBoxHandler.Show("Nincs napló a kiválasztott intervallumra!");
                    }

                    Read(fileNames);
                }
                catch (OfflineException ex)
                {
                    // OfflineException already carries its own message; any other exception is
                    // shown with a fixed text.
                    MessageBoxHandler.ShowError(ex);
                }
                catch (Exception ex)
                {
                    MessageBoxHandler.ShowError(ex, "Hiba a letöltés közben!");
                }
                finally
                {
                    IsBusy = false;
                }
            });
        }

        private void ToXlsExecute()
        {
            // Passes three named tables in one call: the receipts, the items of every receipt
            // flattened in receipt order, and the daily tax rows, each with the row type that
            // describes its columns; the last argument is null.
            Common.Common.XlsHandler.ToXls(
                new[] { "Bizonylatok", "Tételek", "Napi áfa összesítő" },
                new object[][] { Receipts.ToArray(), Receipts.SelectMany(r => r.Items).ToArray(), DailyTaxRows.ToArray() },
                new[] { typeof(ReceiptRecord), typeof(ReceiptItemRecord), typeof(DailyTaxRecord) },
                null);
        }

        /// <summary>
        /// Reads the files in the given order; a file that fails is logged and the others are read.
        /// </summary>
        private void Read(IList<string> fileNames)
        {
            // IsBusy is set here as well, because the file-picking commands reach Read without
            // DownloadExecute's busy handling.
            IsBusy = true;
            var readRecords = new List<INavXmlRecord>();
            foreach (var fileName in fileNames)
            {
                BusyIndicatorContent = Path.GetFileName(fileName);
                try
                {
                    // A file that fails to parse adds nothing, since AddRange runs only after
                    // NavXmlFile is built, and its error message goes to the log.
                    var navXmlFile = new NavXmlFile(fileName);
                    readRecords.AddRange(navXmlFile.Records);
                    AddLog(string.Format("{0}: {1} rekord", Path.GetFileName(fileName), navXmlFile.Records.Count));
                }
                catch (Exception e)
                {
                    AddLog(string.Format("{0}: hiba: {1}", Path.GetFileName(fileName), e.Message));
                }
            }

            // records changes only after every file has been tried, so Fill never sees a half-read
            // set.
            records = readRecords;
            Fill();
            IsBusy = false;
        }

        private void AddLog(string line)
        {
            // Each line ends with a newline, and the Log setter raises both Log and ShownLog.
            Log = Log + line + Environment.NewLine;
        }

        /// <summary>
        /// Builds the receipt rows and the daily tax rows from the records read, in file order. A day
        /// runs from a day opening record to the next day closing record.
        /// </summary>
        private void Fill()
        {
            // Walks the records once, in order. A day opening starts a new day number and opening
            // text and resets the current tax row; a day closing writes the full open-to-close
            // text onto that day's receipts and tax row. Each listed financial record becomes a
            // receipt row and, unless cancelled, adds to the current day's sums. Receipts before
            // the first opening get day number 0 and an empty opening text.
            var receiptRows = new List<ReceiptRecord>();
            var dayRows = new List<DailyTaxRecord>();
            var dayReceipts = new List<ReceiptRecord>();
            DailyTaxRecord day = null;
            var dayIndex = 0;
            var dayOpened = string.Empty;
            foreach (var record in records)
            {
                if (record is INavDayOpen)
                {
                    // Day numbers count openings from 1, e.g. the third opening in the files gives
                    // 3.
                    dayIndex++;
                    // The opening text is the time in yyyy.MM.dd HH:mm form followed by a dash;
                    // the closing record appends its own time.
                    dayOpened = record.CreationDate.ToString("yyyy.MM.dd HH:mm") + " - ";
                    // Clearing day makes the first listed receipt after this opening create a new
                    // tax row.
                    day = null;
                    dayReceipts = new List<ReceiptRecord>();
                }
                else if (record is INavDayClose)
                {
                    var dayClosed = dayOpened + record.CreationDate.ToString("yyyy.MM.dd HH:mm");
                    // This replaces the opening-only text the receipts got when they were created.
                    dayReceipts.ForEach(r => r.NapNyitasZaras = dayClosed);
                    if (day != null)
                    {
                        day.NapNyitasZaras = dayClosed;
                    }
                }
                else if (record is INavFinancial financial && (record is INavNormal || record is INavStorno || record is INavReturned) && IsListed(record))
                {
                    // Only financial records that are normal, storno or returned and pass IsListed
                    // get here; other record kinds are skipped.
                    var receipt = ToReceipt(financial, dayIndex, dayOpened);
                    receiptRows.Add(receipt);
                    dayReceipts.Add(receipt);
                    // A day's tax row is created by its first listed receipt, so a day with no
                    // listed receipts has no row; a day not yet closed keeps only the opening
                    // text.
                    if (day == null)
                    {
                        day = new DailyTaxRecord { Apn = record.Apn, NapNyitasZaras = dayOpened };
                        dayRows.Add(day);
                    }

                    // Cancelled receipts are listed and can create the day row, but add nothing to
                    // its sums.
                    if (!receipt.Megszakitva)
                    {
                        AddToDay(day, financial);
                    }
                }
            }

            Receipts = receiptRows;
            DailyTaxRows = dayRows;
        }

        private bool IsListed(INavXmlRecord record)
        {
            // In the all-receipts mode every record passes; otherwise the record's test flag must
            // match the mode, e.g. the live mode lists records whose IsTestMode is false.
            return ReceiptMode == AllReceipts || (ReceiptMode == TestReceipts) == record.IsTestMode;
        }

        /// <summary>
        /// Storno and returned-goods amounts are negative, so the totals net them off.
        /// </summary>
        private static ReceiptRecord ToReceipt(INavFinancial record, int dayIndex, string dayOpened)
        {
            // Normal receipts count as positive; stornos and returned goods count as negative.
            var sign = record is INavNormal ? 1 : -1;
            // Only version 6 records carry drc; when it is present the payment split comes from
            // its fields, otherwise from the record's own payment properties.
            var drc = (record as NavFinancialV6)?.Drc;
            // NavStornoV6 and NavEmptiesV6 keep their total in Sum, other records in SumValue; the
            // absolute value is then signed, e.g. a storno of 1500 or -1500 both give -1500.
            var amount = record is NavStornoV6 stornoV6 ? stornoV6.Sum : record is NavEmptiesV6 emptiesV6 ? emptiesV6.Sum : record.SumValue;
            return new ReceiptRecord
            {
                Apn = record.Apn,
                NapNyitasZaras = dayOpened,
                NapnyitasIndex = dayIndex,
                Bizonylat = record.Id,
                Datum = record.CreationDate,
                Osszeg = sign * Math.Abs(amount),
                Keszpenz = Payment(sign, drc != null ? drc.Fe1 : record.CashPayment),
                Bankkartya = Payment(sign, drc != null ? drc.Fe2 : record.CardPayment),
                Utalvany = Payment(sign, drc != null ? (drc.OtherCurrencies ?? new List<OtherCurrency>()).Sum(c => c.Fes) : record.VoucherPayment),
                Valuta = Payment(sign, drc != null ? drc.ForeignCurrencies.Sum(c => c.Cam) : record.CurrencyPayment),
                Megszakitva = record.IsCancelled,
                Items = Items(record).Select(i => new ReceiptItemRecord
                {
                    Ap = record.Apn,
                    BizonylatSorszam = record.Id,
                    Gyujto = i.VatCode,
                    Megnevezes = i.ProductName,
                    Egysegar = i.UnitPrice,
                    Mennyiseg = i.Quantity,
                    MennyisegiEgyseg = i.ProductUnit,
                    Osszeg = i.SumValue
                }).ToList()
            };
        }

        private static decimal? Payment(int sign, decimal value)
        {
            // A zero payment becomes null, so its cell stays empty; e.g. sign -1 and 200 give
            // -200.
            return value == 0 ? (decimal?)null : sign * Math.Abs(value);
        }

        /// <summary>
        /// Version 6 records keep their items in Itl, version 5 records in Items.
        /// </summary>
        private static IEnumerable<INavXmlRecordItem> Items(INavFinancial record)
        {
            // Version 6 items are copied into version 5 item objects, so ToReceipt and AddToDay
            // read one item shape; a record with neither list gives no items.
            var itl = (record as NavFinancialV6)?.Itl;
            if (itl == null)
            {
                return record.Items ?? new List<INavXmlRecordItem>();
            }

            // The projection is lazy, so each call to Items builds fresh objects.
            return itl.Select(t => new NavXml.Xsd.V5.NavXmlRecordItemV5 { ProductName = t.Na, UnitPrice = t.Un, Quantity = t.Qy, ProductUnit = t.Iu, SumValue = t.Su, VatCode = t.Vc });
        }

        /// <summary>
        /// Receipts add to the turnover by VAT code, stornos to SztA-SztE and returned goods to
        /// VA-VE; VAT codes other than A-E are left out of the columns.
        /// </summary>
        private static void AddToDay(DailyTaxRecord day, INavFinancial record)
        {
            // The prefix picks the column group: none for normal receipts, Szt for stornos and V
            // for the rest, which Fill limits to returned goods.
            var prefix = record is INavNormal ? string.Empty : record is INavStorno ? "Szt" : "V";
            if (record is INavNormal)
            {
                // Only normal receipts add to NapiForgalom: version 6 ones with Sum, the others
                // with SumValue.
                day.NapiForgalom += record is NavNormalV6 normalV6 ? normalV6.Sum : record.SumValue;
            }

            foreach (var item in Items(record))
            {
                // VAT codes are trimmed and upper-cased, e.g. " b" on a storno item selects SztB.
                var vatCode = (item.VatCode ?? string.Empty).Trim().ToUpperInvariant();
                // The column is found by name through reflection, so the DailyTaxRecord names must
                // keep this prefix-plus-letter form; a code longer than one letter, or one with no
                // matching property, adds nothing.
                var column = vatCode.Length == 1 ? typeof(DailyTaxRecord).GetProperty(prefix + vatCode) : null;
                if (column != null)
                {
                    // Normal items add their signed sum, while storno and returned items add the
                    // absolute value, so those columns hold positive totals; e.g. a returned item
                    // of -300 with code C adds 300 to VC.
                    column.SetValue(day, (decimal)column.GetValue(day) + (prefix.Length == 0 ? item.SumValue : Math.Abs(item.SumValue)));
                }
            }
        }

        /// <summary>
        /// One receipt, invoice, storno or returned-goods record of a journal file.
        /// </summary>
        public class ReceiptRecord
        {
            public string Apn { get; set; }
            public string NapNyitasZaras { get; set; }
            public int NapnyitasIndex { get; set; }
            public string Bizonylat { get; set; }
            public DateTime Datum { get; set; }
            public decimal Osszeg { get; set; }
            /// <summary>
            /// Payments are null when their amount was zero; see Payment.
            /// </summary>
            public decimal? Keszpenz { get; set; }
            public decimal? Bankkartya { get; set; }
            public decimal? Utalvany { get; set; }
            public decimal? Valuta { get; set; }
            public bool Megszakitva { get; set; }

            /// <summary>
            /// XmlSerializer skips the item list; ToXls exports the items as a table of their own.
            /// </summary>
            [XmlIgnore]
            public List<ReceiptItemRecord> Items { get; set; } = new List<ReceiptItemRecord>();
        }

        /// <summary>
        /// The turnover of one day by VAT code, with its stornos and returned goods.
        /// </summary>
        public class DailyTaxRecord
        {
            public string Apn { get; set; }
            public string NapNyitasZaras { get; set; }
            public decimal NapiForgalom { get; set; }
            /// <summary>
            /// AddToDay finds these columns by name: A to E take normal receipts, SztA to SztE
            /// stornos, and VA to VE returned goods.
            /// </summary>
            public decimal A { get; set; }
            public decimal B { get; set; }
            public decimal C { get; set; }
            public decimal D { get; set; }
            public decimal E { get; set; }
            public decimal SztA { get; set; }
            public decimal SztB { get; set; }
            public decimal SztC { get; set; }
            public decimal SztD { get; set; }
            public decimal SztE { get; set; }
            public decimal VA { get; set; }
            public decimal VB { get; set; }
            public decimal VC { get; set; }
            public decimal VD { get; set; }
            public decimal VE { get; set; }
        }
    }
}
