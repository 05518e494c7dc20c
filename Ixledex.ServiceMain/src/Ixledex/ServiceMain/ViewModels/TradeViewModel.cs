/*
 * View model for a trade screen. Its Download command opens communication with the cash register
 * and fills Users from the offline proxy. Its ToXls command hands the export to the bound view.
 * CashRegisterReceiptItem pairs a receipt line with its receipt and user, and exposes a signed
 * price and quantity for display.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Commands;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;


namespace Ixledex.ServiceMain.ViewModels
{
    public class TradeViewModel : ViewModelBase, ITradeViewModel
    {
        private DateTime date;
        private IList<User> users;
        private IList<CashRegisterReceiptItem> receiptItems;
        private IList<CashRegisterReceiptItem> pluReceiptItems;

        public TradeViewModel()
        {
            DisplayText = "Forgalom";
            Date = DateTime.Now;
            Download = new DelegateCommand(DownloadExecute);
            ToXls = new DelegateCommand(ToXlsExecute);
        }

        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                OnPropertyChanged(() => Date);
            }
        }

        public IList<User> Users
        {
            get { return users; }
            set
            {
                users = value;
                OnPropertyChanged(() => Users);
            }
        }

        public IList<CashRegisterReceiptItem> ReceiptItems
        {
            get { return receiptItems; }
            set
            {
                receiptItems = value;
                OnPropertyChanged(() => ReceiptItems);
            }
        }

        public IList<CashRegisterReceiptItem> PluReceiptItems
        {
            get { return pluReceiptItems; }
            set
            {
                pluReceiptItems = value;
                OnPropertyChanged(() => PluReceiptItems);
            }
        }

        public DelegateCommand Download { get; private set; }

        public DelegateCommand ToXls { get; private set; }


        private void DownloadExecute()
        {
            // The busy indicator is raised before the try, so the finally block always takes it
            // down, including on the early return when communication cannot start.
            DI.GetInstance<IMainViewModel>().AddBusy("Forgalmi adatok letöltése");
            try
            {
                if (!CommunicationHelper.Instance.StartCommunication()) return;
                // The proxy's user list is copied into a new ObservableCollection, and the
                // property setter raises change notification so bindings pick up the new list.
                Users = new ObservableCollection<User>(
                    CommunicationHelper.Instance.OfflineProxy.GetUsers());
            }
            catch (OfflineException ex)
            {
                // OfflineException is caught before the general handler, as C# requires for the
                // more specific type, and is shown without the generic caption.
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex);
            }
            catch (Exception ex)
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(ex, "Hiba a letöltés közben!");
            }
            finally
            {
                DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        /// <summary>
        /// Export works only when the attached View implements ITradeView; any other view makes the
        /// cast throw.
        /// </summary>
        private void ToXlsExecute()
        {
            ((ITradeView)View).PrintGrid();
        }
    }

    public class CashRegisterReceiptItem
    {
        public ReceiptItem ReceiptItem { get; set; }
        public Receipt Receipt { get; set; }
        public User User { get; set; }
        /// <summary>
        /// Sign is fixed at 1, so the signed values equal the raw ones: a line with Price 250 and
        /// Quantity 2 yields PriceWithSign 250 and QuantityWithSign 2. ReceiptItem must be assigned
        /// first, because these getters dereference it directly.
        /// </summary>
        public int Sign
        {
            get { return 1; }
        }
        public decimal PriceWithSign
        {
            get { return Sign * ReceiptItem.Price; }
        }
        public decimal QuantityWithSign
        {
            get { return Sign * ReceiptItem.Quantity; }
        }
        public string PluName
        {
            get { return ReceiptItem.Name; }
        }
    }
}
