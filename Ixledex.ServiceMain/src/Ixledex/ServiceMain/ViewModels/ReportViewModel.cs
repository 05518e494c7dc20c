/*
 * Builds a spreadsheet export from cash register receipts over a chosen day range. The two date
 * properties keep the range ordered, and the bound command runs FogyasztasAdottNapraExecute. That
 * method connects, downloads receipts one day at a time, and filters their items into signed
 * detail rows. It then groups the rows by PLU id and, where the PLU id is zero, by name, and
 * writes three sheets through the shared XlsHandler. Busy messages on the main view model wrap
 * each stage, and the finally block always clears both the busy indicator and the static
 * XlsHandler flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.ViewModels
{
    public class ReportViewModel : NotifyPropertyChangedBase, IReportViewModel
    {
        /// <summary>
        /// These are the backing fields for the report range; the two setters below keep From no
        /// later than To.
        /// </summary>
        private DateTime _fogyasztasFromAdottNapraDateTime;

        private DateTime _fogyasztasToAdottNapraDateTime;
        private DelegateCommand fogyasztasAdottNapraCommand;

        #region IReportViewModel

        public void ClosedTm()
        {
        }

        /// <summary>
        /// Always returns true, so this view model never blocks its view from closing.
        /// </summary>
        public bool AboutToCloseTm()
        {
            return true;
        }

        public void CreateChildViews(IRegionManager parentRegionManager)
        {
        }

        #endregion

        public Common.Interfaces.IView View { get; set; }
        public string DisplayText { get; private set; }
        public IRegionManager ParentRegionManager { get; private set; }
        public string Log { get; private set; }
        public bool IsBusy { get; private set; }
        public string BusyIndicatorContent { get; private set; }

        /// <summary>
        /// Both ends start at the current moment, including the time of day, but only their Date
        /// part is used when the report runs.
        /// </summary>
        public ReportViewModel()
        {
            FogyasztasFromAdottNapraDateTime = DateTime.Now;
            FogyasztasToAdottNapraDateTime = DateTime.Now;
            FogyasztasAdottNapraCommand = new DelegateCommand(FogyasztasAdottNapraExecute);
        }


        public DateTime FogyasztasFromAdottNapraDateTime
        {
            get { return _fogyasztasFromAdottNapraDateTime; }
            // If the new start passes the end, the end is moved up to match. For example, with To
            // on the 3rd, setting From to the 5th also sets To to the 5th; To's setter then sees 5
            // < 5 is false, so the two setters do not recurse.
            set
            {
                _fogyasztasFromAdottNapraDateTime = value;
                if (value > FogyasztasToAdottNapraDateTime)
                {
                    FogyasztasToAdottNapraDateTime = value;
                }
                OnPropertyChanged(() => FogyasztasFromAdottNapraDateTime);
            }
        }

        public DateTime FogyasztasToAdottNapraDateTime
        {
            get { return _fogyasztasToAdottNapraDateTime; }
            // This mirrors the From setter: an end earlier than the start pulls the start back to
            // the same value.
            set
            {
                _fogyasztasToAdottNapraDateTime = value;
                if (value < FogyasztasFromAdottNapraDateTime)
                {
                    FogyasztasFromAdottNapraDateTime = value;
                }
                OnPropertyChanged(() => FogyasztasToAdottNapraDateTime);
            }
        }


        public DelegateCommand FogyasztasAdottNapraCommand
        {
            get { return fogyasztasAdottNapraCommand; }
            set
            {
                fogyasztasAdottNapraCommand = value;
                OnPropertyChanged(() => FogyasztasAdottNapraCommand);
            }
        }

        /// <summary>
        /// Runs the whole export: connect, download, filter and sign the items, aggregate them,
        /// write the XLS file. Errors are shown in a message box rather than thrown, and the
        /// finally block resets shared state on every path.
        /// </summary>
        private void FogyasztasAdottNapraExecute()
        {
            try
            {
                DI.GetInstance<IMainViewModel>().AddBusy("Kapcsolódás...");

                // If the connection fails, the method returns at once without a message, and the
                // finally block still removes the "Kapcsolódás..." busy entry.
                if (!CommunicationHelper.Instance.StartCommunication())
                {
                    return;
                }

                DI.GetInstance<IMainViewModel>().RemoveBusy();

                // The time of day is dropped. For example, From at 10:00 on the 1st and To at
                // 08:00 on the 3rd still yield the days 1, 2 and 3.
                DateTime start = FogyasztasFromAdottNapraDateTime.Date;
                DateTime end = FogyasztasToAdottNapraDateTime.Date;

                List<Receipt> receipts = new List<Receipt>();

                // The loop includes both ends and makes one GetReceipts call per calendar day, so
                // a range of N days means N round trips, each with its own busy message.
                for (DateTime date = start; date <= end; date = date.AddDays(1))
                {
                    DI.GetInstance<IMainViewModel>().AddBusy(String.Format("Bizonylatok letöltése ({0})", date.ToString("yyyy-MM-dd")));
                    receipts.AddRange(CommunicationHelper.Instance.OfflineProxy.GetReceipts(date));
                }

                DI.GetInstance<IMainViewModel>().RemoveBusy();

                // When no receipts were found for any day, no file is written and only this notice
                // is shown.
                if (receipts.Count == 0)
                {
                    MessageBoxHandler.Show("Nincs bizonylat a kiválasztott intervallumra!");
                }
                else
                {
                    DI.GetInstance<IMainViewModel>().AddBusy("XLS generálása...");

                    // Only items of these five types reach the report; every other item type is
                    // skipped.
                    var receiptItemTypes = new List<ReceiptItemType>
                    {
                        ReceiptItemType.NotOkay,
                        ReceiptItemType.StornoItem,
                        ReceiptItemType.Discount,
                        ReceiptItemType.StornoDiscount,
                        ReceiptItemType.TaxiFee
                    };      

                    List<FogyasztasDataItem> dataItems = new List<FogyasztasDataItem>();

                    foreach (Receipt receipt in receipts)
                    {
                        // Invoice receipts are left out entirely.
                        if (receipt.ReceiptType == ReceiptType.Invoice)
                            continue;

                        foreach (ReceiptItem item in receipt.Items)
                        {
                            if (!receiptItemTypes.Contains(item.ReceiptItemType))
                                continue;

                            // On Accounting receipts, StornoItem lines are dropped, while their
                            // Discount and other listed lines are kept.
                            if (receipt.ReceiptType == ReceiptType.Accounting && item.ReceiptItemType == ReceiptItemType.StornoItem)
                                continue;

                            // This drops items whose name reads as a currency amount (see
                            // IsStornoOfDiscountOrSurcharge).
                            if (IsStornoOfDiscountOrSurcharge(item))
                                continue;
                            
                            FogyasztasDataItem fogyasztasDataItem = new FogyasztasDataItem
                            {
                                Afa = item.VatCode,
                                Bizonylat = receipt.ReceiptId,
                                EgysegAr = item.Price,
                                Megnevezes = item.Name,
                                PluId = item.PluId,
                                Mennyiseg = item.Quantity,
                                Osszeg = item.TotalPrice
                            };
                            // The row is added before its signs are flipped. This works because
                            // FogyasztasDataItem is a class, so the negation below changes the
                            // object already in the list.
                            dataItems.Add(fogyasztasDataItem);

                            // Storno and discount lines are stored as negative quantity and
                            // amount, so the group sums below subtract them. For example, a
                            // Discount with quantity 1 and total 200 becomes -1 and -200.
                            if (item.ReceiptItemType == ReceiptItemType.StornoItem ||
                                item.ReceiptItemType == ReceiptItemType.StornoDiscount ||
                                item.ReceiptItemType == ReceiptItemType.Discount)
                            {
                                fogyasztasDataItem.Mennyiseg *= -1;
                                fogyasztasDataItem.Osszeg *= -1;
                            }
                            else if (receipt.ReceiptType == ReceiptType.StornoAccounting && receipt.ReceiptRemoved)
                            {
                                // On a removed StornoAccounting receipt, each remaining listed
                                // item gets a second, negated row under StornoReceiptNumber, so
                                // the pair cancels out in the sums.
                                FogyasztasDataItem removedFogyasztasDataItem = new FogyasztasDataItem
                                {
                                    Afa = item.VatCode,
                                    Bizonylat = receipt.StornoReceiptNumber,
                                    EgysegAr = item.Price,
                                    Megnevezes = item.Name,
                                    PluId = item.PluId,
                                    Mennyiseg = -item.Quantity,
                                    Osszeg = -item.TotalPrice
                                };
                                dataItems.Add(removedFogyasztasDataItem);
                            }
                        }
                    }

                    // These flags are static and shared by every export, so the finally block
                    // switches them off again, also when ToXls throws.
                    Common.Common.XlsHandler.IsDecimalCellsEnabled = true;
                    Common.Common.XlsHandler.IsBoldHeaderEnabled = true;
                    Common.Common.XlsHandler.IsFrozenTopRowEnabled = true;

                    // A nonzero PluId sends a row to the PLU summary. PluId 0 rows are summarised
                    // by name instead. Both queries are deferred and only run at ToArray below.
                    var pluDataItems = dataItems.Where(r => r.PluId != 0);
                    var gyujtoDataItems = dataItems.Where(r => r.PluId == 0);

                    // PLU groups are sorted by id, and quantity and amount are summed.
                    var pluSumDataQuery =
                        from r in pluDataItems
                        group r by r.PluId into g
                        orderby g.Key
                        select new FogyasztasSum
                        {
                            // Name, VAT and unit price are kept only when the whole group shares a
                            // single value; otherwise they are null. For example, prices 100 and
                            // 120 in one group give EgysegAr null.
                            PluId = g.Key,
                            Mennyiseg = g.Sum(x => x.Mennyiseg),
                            Osszeg = g.Sum(x => x.Osszeg),
                            Megnevezes = g.Select(x => x.Megnevezes).Distinct().Count() == 1 ? g.Select(x => x.Megnevezes).Distinct().Single() : null,
                            Afa = g.Select(x => x.Afa).Distinct().Count() == 1 ? g.Select(x => x.Afa).Distinct().Single() : null,
                            EgysegAr = g.Select(x => x.EgysegAr).Distinct().Count() == 1 ? g.Select(x => x.EgysegAr).Distinct().Single() : (decimal?)null
                        };

                    // PluId 0 rows are grouped and sorted by their name. Amounts are always
                    // summed, and PluId is fixed at 0.
                    var gyujtoSumDataQuery =
                        from r in gyujtoDataItems
                        group r by r.Megnevezes into g
                        orderby g.Key
                        select new FogyasztasSum
                        {
                            // Quantity is summed only when the group has a single unit price;
                            // otherwise it is null. For example, two rows priced 50 and 80 give
                            // Osszeg as their sum but Mennyiseg null.
                            Megnevezes = g.Key,
                            Osszeg = g.Sum(x => x.Osszeg),
                            PluId = 0,
                            Afa = g.Select(x => x.Afa).Distinct().Count() == 1 ? g.Select(x => x.Afa).Distinct().Single() : null,
                            EgysegAr = g.Select(x => x.EgysegAr).Distinct().Count() == 1 ? g.Select(x => x.EgysegAr).Distinct().Single() : (decimal?)null,
                            Mennyiseg = g.Select(x => x.EgysegAr).Distinct().Count() == 1 ? g.Sum(x => x.Mennyiseg) : (decimal?)null,
                        };

                    // The three arrays map by position to the sheet names and to the row types;
                    // the order of all three lists must stay aligned.
                    Common.Common.XlsHandler.ToXls(
                        new []{"Plu Összegzés", "Gyűjtő összegzés", "Tételek Bizonylatonként"},
                        new object[][]
                        {
                            pluSumDataQuery.ToArray(),
                            gyujtoSumDataQuery.ToArray(),
                            dataItems.ToArray()
                        },
                        new[]
                        {
                            typeof (FogyasztasSum),
                            typeof(FogyasztasSum),
                            typeof(FogyasztasDataItem)
                        },
                        null);

                    DI.GetInstance<IMainViewModel>().RemoveBusy();
                }
            }
            catch (OfflineException e)
            {
                // OfflineException is shown with its own details, while any other exception gets
                // the generic download-error caption.
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(e);
            }
            catch (Exception e)
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(e, "Hiba a letöltés közben!");
            }
            finally
            {
                // These run after the return, after success and after either catch, so the shared
                // XlsHandler flags and the busy indicator never stay on after this method.
                Common.Common.XlsHandler.IsDecimalCellsEnabled = false;
                Common.Common.XlsHandler.IsBoldHeaderEnabled = false;
                Common.Common.XlsHandler.IsFrozenTopRowEnabled = false;
                DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Returns true for names like "-1 FORINT HUF" or "FELÁR: 2 EURO EUR". After the prefix is
        /// removed, the text must start with a number and end in " HUF" or " EUR". A plain product
        /// name such as "KAVE" fails the number test and is kept.
        /// </summary>
        private static bool IsStornoOfDiscountOrSurcharge(ReceiptItem item)
        {
            string text = item.Name;
            Regex regex = new Regex(@"^-?\d*\.{0,1}\d+"); //matches any number - decimal or otherwise
            // Replace removes every occurrence of the prefix, not just the leading one, before the
            // number test runs.
            if (text.StartsWith("FELÁR: "))
            {
                text = text.Replace("FELÁR: ", "");
            }

            // Az ilyen sztringet kell leszűrni: "-1 FORINT HUF", "2 EURO EUR"
            return regex.IsMatch(text) && (text.EndsWith(" HUF") || text.EndsWith(" EUR"));
        }

        // ReSharper disable UnusedAutoPropertyAccessor.Local
        public class FogyasztasDataItem
        {
            /// <summary>
            /// Bizonylat holds the receipt's ReceiptId, or its StornoReceiptNumber on the negated
            /// mirror rows.
            /// </summary>
            public string Bizonylat { get; set; }
            public string Afa { get; set; }
            public string Megnevezes { get; set; }
            public int PluId { get; set; }
            public decimal EgysegAr { get; set; }
            public decimal Mennyiseg { get; set; }
            public decimal Osszeg { get; set; }
        }

        /// <summary>
        /// This is one summary row per group. The nullable fields and Afa/Megnevezes become null
        /// when the group's rows disagree.
        /// </summary>
        public class FogyasztasSum
        {
            public string Afa { get; set; }
            public string Megnevezes { get; set; }
            public int PluId { get; set; }
            public decimal? EgysegAr { get; set; }
            public decimal? Mennyiseg { get; set; }
            public decimal Osszeg { get; set; }
        }

        // ReSharper restore UnusedAutoPropertyAccessor.Local
    }
}
