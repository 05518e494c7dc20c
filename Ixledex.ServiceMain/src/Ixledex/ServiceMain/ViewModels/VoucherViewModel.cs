/*
 * Edits the list of vouchers held on the cash register, building on EntityViewModel<Voucher>,
 * which supplies Items, CurrentItem and IsValid. Download replaces Items with vouchers fetched
 * through the offline proxy, wrapping each one in the local Voucher entity. Upload converts them
 * back and sends the whole list in one call. New and Delete change Items locally, while FromXls
 * and ToXls move the list to and from a spreadsheet. Every command that does I/O brackets its work
 * with AddBusy and RemoveBusy on the main view model, with the removal in finally so early returns
 * and exceptions still clear it.
 */
using System;
using System.Collections;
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
using Currency = Ixledex.CashRegister.Messages.Currency;
using Voucher = Ixledex.ServiceMain.Entities.Voucher;

namespace Ixledex.ServiceMain.ViewModels
{
    public class VoucherViewModel : EntityViewModel<Voucher>, IVoucherViewModel
    {
        private DelegateCommand upload;
        private DelegateCommand download;
        private DelegateCommand newVoucher;
        private DelegateCommand deleteVoucher;
        private DelegateCommand fromXls;
        private DelegateCommand toXls;
        /// <summary>
        /// Holds the values of the message-layer Currency enum, which the alias at the top selects
        /// over any other Currency type; it is exposed for binding as the set of selectable
        /// currencies.
        /// </summary>
        private IEnumerable currencies;

        public VoucherViewModel()
        {
            DisplayText = "Utalvány";

            Currencies = Enum.GetValues(typeof(Currency));

            NewVoucher = new DelegateCommand(NewVoucherExecute);
            DeleteVoucher = new DelegateCommand(DeleteVoucherExecute);
            Download = new DelegateCommand(DownloadExecute);
            Upload = new DelegateCommand(UploadExecute);
            FromXls = new DelegateCommand(FromXlsExecute);
            ToXls = new DelegateCommand(ToXlsExecute);
        }


        public IEnumerable Currencies
        {
            get { return currencies; }
            set
            {
                currencies = value;
                OnPropertyChanged(() => Currencies);
            }
        }

        public DelegateCommand NewVoucher
        {
            get { return newVoucher; }
            set
            {
                newVoucher = value;
                OnPropertyChanged(() => NewVoucher);
            }
        }

        public DelegateCommand DeleteVoucher
        {
            get { return deleteVoucher; }
            set
            {
                deleteVoucher = value;
                OnPropertyChanged(() => DeleteVoucher);
            }
        }

        public DelegateCommand Download
        {
            get { return download; }
            set
            {
                download = value;
                OnPropertyChanged(() => Download);
            }
        }

        public DelegateCommand Upload
        {
            get { return upload; }
            set
            {
                upload = value;
                OnPropertyChanged(() => Upload);
            }
        }

        public DelegateCommand FromXls
        {
            get { return fromXls; }
            set
            {
                fromXls = value;
                OnPropertyChanged(() => FromXls);
            }
        }

        public DelegateCommand ToXls
        {
            get { return toXls; }
            set
            {
                toXls = value;
                OnPropertyChanged(() => ToXls);
            }
        }

        /// <summary>
        /// Defines the three grid columns; each FieldName names the property the DevExpress grid
        /// reads from a Voucher row for that column.
        /// </summary>
        protected override System.Collections.Generic.IList<GridColumn> GetColumnSource()
        {
            ObservableCollection<GridColumn> source = new ObservableCollection<GridColumn>
                                                          {
                                                              new GridColumn
                                                                  {
                                                                      Header = "Utalvány neve",
                                                                      FieldName = "Name",
                                                                      UnboundType = UnboundColumnType.String,
                                                                      Width = 90,
                                                                  },
                                                              new GridColumn
                                                                  {
                                                                      Header = "Pénznem",
                                                                      FieldName = "Currency",
                                                                      
                                                                      UnboundType = UnboundColumnType.String,
                                                                      Width = 40,
                                                                  },
                                                              
                                                              new GridColumn
                                                                  {
                                                                      Header = "Minimális érték",
                                                                      FieldName = "MinValue",
                                                                      UnboundType = UnboundColumnType.Decimal,
                                                                      Width = 50
                                                                  },
                                                          };
            return source;
        }

        private void NewVoucherExecute()
        {
            // The new entity is added and then made current, so the selection moves to the blank
            // row for editing; it stays local until Upload.
            Voucher newVoucher = new Voucher();
            Items.Add(newVoucher);
            CurrentItem = newVoucher;
        }

        private void DeleteVoucherExecute()
        {
            // With nothing selected the command does nothing; removal affects only the local list
            // until the next Upload.
            if (CurrentItem != null)
            {
                Items.Remove(CurrentItem);
            }
        }


        private void DownloadExecute()
        {
            DI.GetInstance<IMainViewModel>().AddBusy("Utalványok letöltése");

            try
            {
                if (!CommunicationHelper.Instance.StartCommunication()) return;
                // The downloaded list replaces Items entirely, so local additions, deletions or
                // edits not yet uploaded are discarded; each message voucher is converted through
                // the Voucher(v) constructor.
                Items = new ObservableCollection<Voucher>(CommunicationHelper.Instance.OfflineProxy.GetVouchers().Select(v=>new Voucher(v)));

            }
            catch (OfflineException ex)
            {
                // OfflineException is handled before the general catch, as C# requires, and is
                // shown with its own message rather than the generic caption.
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex);
            }
            catch (Exception ex)
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex, "Hina a letöltés közben!");
            }
            finally
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        private void UploadExecute()
        {

            DI.GetInstance<IMainViewModel>().AddBusy("Utalványok feltöltése");
            try
            {
                // Validation runs before communication is opened, so an invalid list is never
                // sent; both early returns still reach the finally block.
                if (!IsValid) return;
                if (!CommunicationHelper.Instance.StartCommunication()) return;

                // Each entity is turned back into the message type with ToVoucher, and the full
                // list is passed to the proxy in one SetVouchers call, in the current order of
                // Items.
                CommunicationHelper.Instance.OfflineProxy.SetVouchers(Items.Select(v => v.ToVoucher()).ToList());
                
                // The busy indicator is cleared before the success message box appears, so it does
                // not stay visible while that box waits for the user.
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.Show("Utalvány lista sikeresen feltöltve");
            }
            catch (OfflineException ex)
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex);
            }
            catch (Exception ex)
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex, "Hiba a feltöltés közben!");
            }
            finally
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// A null result from the Excel reader (cancelled or nothing read) keeps the current list.
        /// </summary>
        private void FromXlsExecute()
        {
            DI.GetInstance<IMainViewModel>().AddBusy("Utalványok betöltése excel-ből");
            try
            {
                // The reader is asked for Voucher entities directly, so rows map onto the local
                // entity type rather than the message type.
                var vouchers = Common.Common.XlsHandler.FromXls<Voucher>();
                if (vouchers != null)
                    Items = new ObservableCollection<Voucher>(vouchers);
            }
            finally
            {
                // With no catch here, an exception from the Excel reader propagates to the caller
                // after this clears the busy indicator.
                DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        private void ToXlsExecute()
        {
            DI.GetInstance<IMainViewModel>().AddBusy("Utalványok kimásolása excel-be");
            try
            {
                // Export is refused for an invalid list; the early return still passes through
                // finally.
                if (!IsValid) return;
                // Items are exported as the local entities currently in the grid, including any
                // not yet uploaded.
                Common.Common.XlsHandler.ToXls(Items);
            }
            finally
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

    }
}
