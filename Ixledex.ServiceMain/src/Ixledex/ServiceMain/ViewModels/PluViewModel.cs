/*
 * Keeps an editable grid of cash-register PLU records and the commands that move them between the
 * register, the grid and Excel files. Download fills Vats, Collectors and Items from the offline
 * proxy. New-item creation and Excel import refuse to run until Vats is non-empty, so a download
 * must come first. Upload and Excel export first pass the IsValid check, and upload sends every
 * row back with SetPlus. Each long-running command wraps its work in AddBusy/RemoveBusy on the
 * main view model, resolved from the DI container.
 */
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using Ixledex.CashRegister.Messages;
using Ixledex.ServiceMain.Entities;
using Ixledex.ServiceMain.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Ixledex.ServiceMain.Common;
using Ixledex.CashRegister.Offline;
using System;
using Plu = Ixledex.ServiceMain.Entities.Plu;
using Collector = Ixledex.CashRegister.Messages.Collector;

namespace Ixledex.ServiceMain.ViewModels
{
    public class PluViewModel : EntityViewModel<Plu>, IPluViewModel
    {
        /// <summary>
        /// VAT list from the register; DownloadExecute is the only shown code that fills it, so an
        /// empty list means no download has happened yet.
        /// </summary>
        private IList<Vat> vats;

        private DelegateCommand upload;
        private DelegateCommand download;
        private DelegateCommand newPlu;
        private DelegateCommand deletePlu;
        private DelegateCommand deleteAllPlu;
        private DelegateCommand fromXls;
        private DelegateCommand toXls;

        private IList<Collector> collectors;
        /// <summary>
        /// Kept from GetColumnSource so the Collectors setter can swap the combo box's item list
        /// after the column has been built.
        /// </summary>
        GridColumn collectorColumn;

        /// <summary>
        /// Each command is bound to its private handler, and the VAT and collector lists start
        /// empty.
        /// </summary>
        public PluViewModel()
        {
            DisplayText = "PLU";
            Vats = new ObservableCollection<Vat>();
            Collectors = new ObservableCollection<Collector>();
            NewPlu = new DelegateCommand(NewPluExecute);
            DeletePlu = new DelegateCommand(DeletePluExecute);
            DeleteAllPlu = new DelegateCommand(DeleteAllPluExecute);
            Download = new DelegateCommand(DownloadExecute);
            Upload = new DelegateCommand(UploadExecute);
            FromXls = new DelegateCommand(FromXlsExecute);
            ToXls = new DelegateCommand(ToXlsExecute);
        }

        /// <summary>
        /// Besides storing the list, the setter pushes it into the collector column's combo box, so
        /// it relies on collectorColumn already having been stored by GetColumnSource.
        /// </summary>
        public IList<Collector> Collectors { get { return collectors; } set { collectors = value; ((ComboBoxEditSettings)collectorColumn.EditSettings).ItemsSource = collectors; OnPropertyChanged(() => Collectors); } }
        public DelegateCommand NewPlu { get { return newPlu; } set { newPlu = value; OnPropertyChanged(() => NewPlu); } }
        public DelegateCommand DeletePlu { get { return deletePlu; } set { deletePlu = value; OnPropertyChanged(() => DeletePlu); } }
        public DelegateCommand DeleteAllPlu { get { return deleteAllPlu; } set { deleteAllPlu = value; OnPropertyChanged(() => DeleteAllPlu); } }
        public DelegateCommand FromXls { get { return fromXls; } set { fromXls = value; OnPropertyChanged(() => FromXls); } }
        public DelegateCommand ToXls { get { return toXls; } set { toXls = value; OnPropertyChanged(() => ToXls); } }
        public DelegateCommand Download { get { return download; } set { download = value; OnPropertyChanged(() => Download); } }
        public DelegateCommand Upload { get { return upload; } set { upload = value; OnPropertyChanged(() => Upload); } }

        /// <summary>
        /// Builds the fixed grid layout: each column names a Plu property in FieldName with a value
        /// type and width, in display order.
        /// </summary>
        protected override IList<GridColumn> GetColumnSource()
        {
            // The collector cell is a combo box that shows a collector's Name but stores its Code
            // in CollectorCode. With AllowNullInput the cell can also be left empty.
            var collectorColumn = new GridColumn()
            {
                Header = "Gyűjtő",
                FieldName = "CollectorCode",
                UnboundType = DevExpress.Data.UnboundColumnType.Integer,
                EditSettings = new ComboBoxEditSettings()
                {
                    ValueMember = "Code",
                    DisplayMember = "Name",
                    AllowNullInput = true,
                    ItemsSource = Collectors
                },
                Width = 40
            };
            // Saves the column in the field; the local variable has the same name and would
            // otherwise hide it.
            this.collectorColumn = collectorColumn;
            return new ObservableCollection<GridColumn>
            {
                new GridColumn()
                {
                        Header = "Kód",
                        FieldName = "Code",
                        UnboundType = DevExpress.Data.UnboundColumnType.Integer,
                        Width = 30
                },
                new GridColumn()
                {
                        Header = "Termék neve",
                        FieldName = "Name",
                        UnboundType = DevExpress.Data.UnboundColumnType.String,
                        Width = 90
                },
                new GridColumn()
                {
                        Header = "Egységár",
                        FieldName = "Price",
                        UnboundType = DevExpress.Data.UnboundColumnType.Decimal,
                        Width = 50
                },
                new GridColumn()
                {
                        Header = "Me.",
                        FieldName = "Unit",
                        UnboundType = DevExpress.Data.UnboundColumnType.String,
                        Width = 40
                },
                collectorColumn,
                new GridColumn()
                {
                        Header = "Áfa",
                        FieldName = "VatCode",
                        UnboundType = DevExpress.Data.UnboundColumnType.String,
                        Width = 40
                },
                new GridColumn()
                {
                        Header = "Egytételes",
                        FieldName = "IsOneItem",
                        UnboundType = DevExpress.Data.UnboundColumnType.Boolean,
                        Width = 40
                },
                new GridColumn()
                {
                        Header = "Nyitott áras",
                        FieldName = "IsOpenedPrice",
                        UnboundType = DevExpress.Data.UnboundColumnType.Boolean,
                        Width = 40
                },
                new GridColumn()
                {
                        Header = "Göngyöleg",
                        FieldName = "IsEmpties",
                        UnboundType = DevExpress.Data.UnboundColumnType.Boolean,
                        Width = 40
                },
                new GridColumn()
                {
                        Header = "Beprogramozott",
                        FieldName = "IsProgrammed",
                        UnboundType = DevExpress.Data.UnboundColumnType.Boolean,
                        Width = 40
                },
                new GridColumn()
                {
                        Header = "Vonalkód",
                        FieldName = "BarCode",
                        UnboundType = DevExpress.Data.UnboundColumnType.String,
                        Width = 60
                },
            };
        }

        /// <summary>
        /// Raises a property change on set so bindings see a replaced list.
        /// </summary>
        public IList<Vat> Vats { get { return vats; } set { vats = value; OnPropertyChanged(() => Vats); } }

        /// <summary>
        /// Adds a blank row, marked IsProgrammed, to the grid and selects it, but only once VAT
        /// data has been downloaded.
        /// </summary>
        private void NewPluExecute()
        {
            // A null or empty VAT list stops the command and asks the user to download from the
            // register first.
            if (Vats == null || Vats.Count == 0)
            {
                MessageBoxHandler.Show("Új termék létrehozása előtt le kell tölteni a pénztárgépből a termékeket!");
                return;
            }
            var plu = new Plu() { IsProgrammed = true };
            Items.Add(plu);
            CurrentItem = plu;
        }

        /// <summary>
        /// Removes only the selected row and does nothing when no row is selected.
        /// </summary>
        private void DeletePluExecute()
        {
            if (CurrentItem != null)
            {
                Items.Remove(CurrentItem);
            }
        }

        /// <summary>
        /// Clears the grid only. The register is unchanged until the next upload.
        /// </summary>
        private void DeleteAllPluExecute()
        {
            Items.Clear();
        }

        /// <summary>
        /// Replaces the grid contents with what the register currently holds.
        /// </summary>
        private void DownloadExecute()
        {
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("PLU-k letöltése");
            try
            {
                // A false result ends the command quietly; the finally block still clears the busy
                // state.
                if (!CommunicationHelper.Instance.StartCommunication())
                {
                    return;
                }

                // VATs and collectors are loaded before the items, so the collector combo box
                // already has its list when the new rows appear.
                Vats = new ObservableCollection<Vat>(CommunicationHelper.Instance.OfflineProxy.GetVats());
                Collectors = new ObservableCollection<Collector>(CommunicationHelper.Instance.OfflineProxy.GetCollectors());
                // Each record from the proxy is wrapped in a new Plu, and the grid gets a new
                // collection rather than being refilled.
                Items = new ObservableCollection<Plu>(CommunicationHelper.Instance.OfflineProxy.GetPlus().Select(p=>new Plu(p)));
            }
            catch (OfflineException ex)
            {
                // Register communication errors are shown as they are; any other exception gets a
                // generic download-error caption.
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex);
                return;
            }
            catch (Exception ex)
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex, "Hiba a letöltés közben!");
                return;
            }
            finally
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Sends the whole grid to the register, after user confirmation and validation.
        /// </summary>
        private void UploadExecute()
        {
            // The user must confirm that all closures on the register are done before the upload;
            // answering no ends the command before the busy state is set.
            if (!MessageBoxHandler.Question("Feltöltés előtt, a pénztárgép Z mód, időszakos menüjében található összes zárás végrehajtása kötelező!\nEzek elmulasztása adatvesztéssel, vagy adatmódosulással járhat!\nEnnek ellenére folytatja?"))
            {
                return;
            }
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("PLU-k feltöltése");
            try
            {
                // The validity check sits inside the outer try, so leaving here still clears the
                // busy state in finally.
                if (!IsValid)
                {
                    return;
                }

                try
                {
                    if (!CommunicationHelper.Instance.StartCommunication())
                    {
                        return;
                    }

                    // Every row is converted back with ToPlu and sent as one list with the flag
                    // set to true.
                    CommunicationHelper.Instance.OfflineProxy.SetPlus(Items.Select(p => p.ToPlu()).ToList(), true);
                    // The busy state is cleared before the success message is shown.
                    Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                    MessageBoxHandler.Show("PLU lista sikeresen feltöltve");
                }
                catch (OfflineException ex)
                {
                    Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                    MessageBoxHandler.ShowError(ex);
                    return;
                }
                catch (Exception ex)
                {
                    Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                    MessageBoxHandler.ShowError(ex, "Hiba a feltöltés közben!");
                    return;
                }
            }
            finally
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Imports rows from Excel, with the same download-first rule as new-item creation.
        /// </summary>
        private void FromXlsExecute()
        {
            if (Vats == null || Vats.Count == 0)
            {
                MessageBoxHandler.Show("Új termék létrehozása előtt le kell tölteni a pénztárgépből a termékeket!");
                return;
            }
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("PLU-k betöltése excel-ből");
            try
            {
                // When the import returns a list, it replaces the whole grid instead of being
                // merged with it.
                var plus = Common.Common.XlsHandler.FromXls<Plu>();
                // A null result from the import (cancelled or nothing read) keeps the previous rows.
                if (plus != null)
                    Items = new ObservableCollection<Plu>(plus);
            }
            finally
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Exports the current grid rows to Excel, but only when the data passes validation.
        /// </summary>
        private void ToXlsExecute()
        {
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("PLU-k kimásolása excel-be");
            try
            {
                // Returning here skips the export, and finally still clears the busy state.
                if (!IsValid)
                {
                    return;
                }
                Common.Common.XlsHandler.ToXls<Plu>(Items);
            }
            finally
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }
    }
}
