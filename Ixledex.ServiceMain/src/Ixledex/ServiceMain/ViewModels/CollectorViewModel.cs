/*
 * Edits the cash register's collector list in a grid. It downloads VAT entries and collectors
 * through the offline proxy of CommunicationHelper, lets the user add or remove rows, uploads the
 * rows back, and moves them to and from Excel through XlsHandler. Items, CurrentItem, IsValid and
 * the grid columns come from EntityViewModel; this class supplies the column layout and the
 * commands. Vats starts empty and is only filled by a download, and both adding a row and
 * importing from Excel refuse to run while it is empty, so a download has to come first. Each of
 * the four long operations shows the main view model's busy screen and hides it in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Entities;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.ViewModels
{
    using Common = Ixledex.ServiceMain.Common.Common;

    public class CollectorViewModel : EntityViewModel<Entities.Collector>, ICollectorViewModel
    {
        /// <summary>
        /// VAT entries read from the register; stays an empty collection until DownloadExecute
        /// succeeds, and the emptiness checks in NewCollectorExecute and FromXlsExecute depend on
        /// that.
        /// </summary>
        private IList<Vat> vats;
        private DelegateCommand upload;
        private DelegateCommand download;
        private DelegateCommand fromXls;
        private DelegateCommand toXls;
        private DelegateCommand newCollector;
        private DelegateCommand deleteCollector;

        /// <summary>
        /// The commands are created once here; their setters raise change notification, so a bound
        /// view would pick up a command that is later replaced.
        /// </summary>
        public CollectorViewModel()
        {
            DisplayText = "Gyűjtő";
            Vats = new ObservableCollection<Vat>();
            NewCollector = new DelegateCommand(NewCollectorExecute);
            DeleteCollector = new DelegateCommand(DeleteCollectorExecute);
            Download = new DelegateCommand(DownloadExecute);
            Upload = new DelegateCommand(UploadExecute);
            FromXls = new DelegateCommand(FromXlsExecute);
            ToXls = new DelegateCommand(ToXlsExecute);
        }

        public DelegateCommand NewCollector
        {
            get
            {
                return newCollector;
            }
            set
            {
                newCollector = value;
                OnPropertyChanged(() => NewCollector);
            }
        }

        public DelegateCommand DeleteCollector
        {
            get
            {
                return deleteCollector;
            }
            set
            {
                deleteCollector = value;
                OnPropertyChanged(() => DeleteCollector);
            }
        }

        public DelegateCommand FromXls
        {
            get
            {
                return fromXls;
            }
            set
            {
                fromXls = value;
                OnPropertyChanged(() => FromXls);
            }
        }

        public DelegateCommand ToXls
        {
            get
            {
                return toXls;
            }
            set
            {
                toXls = value;
                OnPropertyChanged(() => ToXls);
            }
        }

        public DelegateCommand Download
        {
            get
            {
                return download;
            }
            set
            {
                download = value;
                OnPropertyChanged(() => Download);
            }
        }

        public DelegateCommand Upload
        {
            get
            {
                return upload;
            }
            set
            {
                upload = value;
                OnPropertyChanged(() => Upload);
            }
        }

        /// <summary>
        /// Returns the same list instance that Vats holds, so callers see the list replaced by the
        /// next download only if they call again.
        /// </summary>
        public IList<Vat> GetVats()
        {
            return Vats;
        }

        /// <summary>
        /// Called from the EntityViewModel constructor, which runs before this class's constructor
        /// body, so this method must not depend on anything that constructor sets, such as Vats or
        /// the commands.
        /// </summary>
        protected override IList<GridColumn> GetColumnSource()
        {
            return new ObservableCollection<GridColumn>
                       {
                           new GridColumn
                               {
                                   // Each FieldName has to name a property of Entities.Collector
                                   // for the grid to show and edit that value; UnboundType gives
                                   // the editor's data type, for example Boolean for the two
                                   // checkbox columns and Decimal for the value limit and price.
                                   Header = "Kód",
                                   FieldName = "Code",
                                   UnboundType = UnboundColumnType.Integer,
                                   Width = 20,
                               },
                           new GridColumn
                               {
                                   Header = "Gyűjtő neve",
                                   FieldName = "Name",
                                   UnboundType = UnboundColumnType.String,
                                   Width = 80
                               },
                           new GridColumn
                               {
                                   Header = "Áfa",
                                   FieldName = "VatCode",
                                   UnboundType = UnboundColumnType.String,
                                   Width = 40
                               },
                           new GridColumn
                               {
                                   Header = "Egytételes",
                                   FieldName = "IsOneItem",
                                   UnboundType = UnboundColumnType.Boolean,
                                   Width = 40
                               },
                           new GridColumn
                               {
                                   Header = "Beprogramozott",
                                   FieldName = "IsProgrammed",
                                   UnboundType = UnboundColumnType.Boolean,
                                   Width = 40
                               },
                           new GridColumn
                               {
                                   Header = "Értékhatár",
                                   FieldName = "MaxValue",
                                   UnboundType = UnboundColumnType.Decimal,
                                   Width = 40
                               },
                           new GridColumn
                               {
                                   Header = "Fixár",
                                   FieldName = "Price",
                                   UnboundType = UnboundColumnType.Decimal,
                                   Width = 40
                               },
                           new GridColumn
                               {
                                   Header = "Nem felülirható fixár",
                                   FieldName = "PriceFinal",
                                   UnboundType = UnboundColumnType.Boolean,
                                   Width = 40
                               }
                       };
        }

        /// <summary>
        /// Replaced as a whole by DownloadExecute rather than filled in place, which is why the
        /// setter raises the change notification.
        /// </summary>
        public IList<Vat> Vats
        {
            get { return vats; }
            set
            {
                vats = value;
                OnPropertyChanged(() => Vats);
            }
        }

        /// <summary>
        /// Blocks adding rows until a download has filled Vats, showing a message that the
        /// collectors must be downloaded from the register first.
        /// </summary>
        private void NewCollectorExecute()
        {
            if (Vats == null || Vats.Count == 0)
            {
                MessageBoxHandler.Show("Új gyűjtő létrehozása előtt le kell tölteni a pénztárgépből a gyűjtőket!");
                return;
            }
            // A new row starts with PriceFinal and IsProgrammed set to true; every other field
            // keeps the entity's defaults.
            var newCollector = new Entities.Collector() { PriceFinal = true, IsProgrammed = true };
            Items.Add(newCollector);
            // Selecting the new row makes the grid move to it so the user can fill it in straight
            // away.
            CurrentItem = newCollector;
        }

        /// <summary>
        /// With no row selected the command does nothing.
        /// </summary>
        private void DeleteCollectorExecute()
        {
            if (CurrentItem != null)
            {
                Items.Remove(CurrentItem);
            }
        }

        /// <summary>
        /// Reads both lists from the register and replaces the grid contents, so unsaved edits to
        /// the previous rows are discarded.
        /// </summary>
        private void DownloadExecute()
        {
            Common.DI.GetInstance<IMainViewModel>().AddBusy("Gyűjtők letöltése");
            // commnunication
            try
            {
                // If the session cannot be started the method just returns; the finally block
                // still hides the busy screen.
                if (!CommunicationHelper.Instance.StartCommunication())
                {
                    return;
                }
                // New collections are built from the returned VAT list and collectors rather than
                // added to the current ones.
                Vats = new ObservableCollection<Vat>(
                            CommunicationHelper.Instance.OfflineProxy.GetVats());
                // Each collector from the register is wrapped through the Entities.Collector
                // constructor so the grid edits the entity type.
                Items = new ObservableCollection<Entities.Collector>(
                        CommunicationHelper.Instance.OfflineProxy.GetCollectors().Select(c =>
                                                                                         new Entities.Collector(c)));
            }
            catch (OfflineException offlineException)
            {
                Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(offlineException);
            }
            catch (Exception e)
            {
                Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(e, "Hiba a letöltés közben!");
            }
            finally
            {
                Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Asks for confirmation before anything else, so declining shows no busy screen and sends
        /// nothing; the question warns that all periodic closings in the register's Z mode must be
        /// done first.
        /// </summary>
        private void UploadExecute()
        {
            if (!MessageBoxHandler.Question("Feltöltés előtt, a pénztárgép Z mód, időszakos menüjében található összes zárás végrehajtása kötelező!\n" +
                                            "Ezek elmulasztása adatvesztéssel, vagy adatmódosulással járhat!\n" +
                                            "Ennek ellenére folytatja?"))
            {
                return;
            }
            Common.DI.GetInstance<IMainViewModel>().AddBusy("Gyűjtők feltöltése");
            // commnunication
            try
            {
                // IsValid also selects the first invalid row, so on failure the user lands on the
                // row to fix and nothing is sent.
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
                    // Every row is converted back with ToCollector and the whole list goes to the
                    // register in one call, replacing what it holds with exactly these rows.
                    CommunicationHelper.Instance.OfflineProxy.SetCollectors(Items.Select(c => c.ToCollector()).ToList());
                    // The busy screen is hidden before the success message is shown.
                    Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                    MessageBoxHandler.Show("Gyűjtő lista sikeresen feltöltve");
                }
                catch (OfflineException offlineException)
                {
                    Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                    MessageBoxHandler.ShowError(offlineException);
                }
                catch (Exception e)
                {
                    Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                    MessageBoxHandler.ShowError(e, "Hiba a feltöltés közben!");
                }
            }
            finally
            {
                Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Uses the same guard and message as NewCollectorExecute: imported rows also need the
        /// downloaded VAT list.
        /// </summary>
        private void FromXlsExecute()
        {
            if (Vats == null || Vats.Count == 0)
            {
                MessageBoxHandler.Show("Új gyűjtő létrehozása előtt le kell tölteni a pénztárgépből a gyűjtőket!");
                return;
            }
            Common.DI.GetInstance<IMainViewModel>().AddBusy("Gyűjtők betöltése excel-ből");
            try
            {
                // A null result (cancelled or nothing read) keeps the current rows.
                var itemsFromFile = Common.XlsHandler.FromXls<Entities.Collector>();
                if (itemsFromFile != null)
                    Items = new ObservableCollection<Entities.Collector>(itemsFromFile);
            }
            finally
            {
                Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Exports only when every row is valid; otherwise IsValid selects the first invalid row
        /// and nothing is written.
        /// </summary>
        private void ToXlsExecute()
        {
            Common.DI.GetInstance<IMainViewModel>().AddBusy("Gyűjtők kimásolása excel-be");
            try
            {
                if (!IsValid)
                {
                    return;
                }
                // Writes the current rows, including ones not yet uploaded to the register.
                Common.XlsHandler.ToXls(Items);
            }
            finally
            {
                Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }
    }
}
