/*
 * Backs the user grid: it holds the User rows inherited from EntityViewModel and defines the grid
 * columns. It exposes six commands that add or remove a row, download the list from the register,
 * upload it, or load and save it through Excel. Every long-running command marks the main view
 * model busy with AddBusy and clears it in a finally block, so the busy state also ends on early
 * returns and exceptions. Download and Excel import replace Items with a new collection, while
 * upload and Excel export first require IsValid to be true.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Entities;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.ViewModels {
    public class UserViewModel : EntityViewModel<User>, IUserViewModel {

        #region Properties

        /// <summary>
        /// Backing fields for the six commands. Each property setter raises PropertyChanged, so
        /// bindings see a replaced command.
        /// </summary>
        private DelegateCommand upload;
        private DelegateCommand download;
        private DelegateCommand newUser;
        private DelegateCommand deleteUser;
        private DelegateCommand fromXls;
        private DelegateCommand toXls;

	    public DelegateCommand NewUser {
	        get { return newUser; }
	        set {
	            newUser = value;
                OnPropertyChanged(() => NewUser);
	        }
	    }

        public DelegateCommand DeleteUser
        {
            get { return deleteUser; }
            set
            {
                deleteUser = value;
                OnPropertyChanged(() => DeleteUser);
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

        #endregion
        /// <summary>
        /// The commands are built with execute delegates only, so Prism treats them as always
        /// executable.
        /// </summary>
        public UserViewModel() {
            DisplayText = "Pénztáros";
            NewUser = new DelegateCommand(NewUserExecute);
            DeleteUser = new DelegateCommand(DeleteUserExecute);

            Download = new DelegateCommand(DownloadExecute);
            Upload = new DelegateCommand(UploadExecute);
            FromXls = new DelegateCommand(FromXlsExecute);
            ToXls = new DelegateCommand(ToXlsExecute);
        }

        /// <summary>
        /// FieldName values must match User property names. Password and its confirmation get no
        /// column here.
        /// </summary>
        protected override IList<GridColumn> GetColumnSource() {
            ObservableCollection<GridColumn> columns = new ObservableCollection<GridColumn>();
            columns.Add(new GridColumn() {
                Header = "Kód",
                FieldName = "Code",
                UnboundType = UnboundColumnType.Integer,
                Width = 30
            });
            columns.Add(new GridColumn() {
                Header = "Pénztáros neve",
                FieldName = "Name",
                UnboundType = UnboundColumnType.String,
                Width = 90
            });
            columns.Add(new GridColumn() {
                Header = "Maximális kedvezmény",
                FieldName = "MaxDiscount",
                UnboundType = UnboundColumnType.Decimal,
                Width = 50,               
            });
            columns.Add(new GridColumn() {
                Header = "Maximális felár",
                FieldName = "MaxExtraCharge",
                UnboundType = UnboundColumnType.Decimal,
                Width = 50,
            });
            return columns;
        }

        private void NewUserExecute() {
            // The blank row joins Items at once, so ValidateUniqueUser already counts it while its
            // Code still holds the default value.
            User user = new User();
            Items.Add(user);
            CurrentItem = user;
        }

        private void DeleteUserExecute() {
            // Does nothing when no row is selected.
            if (CurrentItem != null) {
                Items.Remove(CurrentItem);
            }
        }

        private void DownloadExecute() {
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("Felhasználók letöltése");
            try {
                // When communication cannot start, the method returns with Items unchanged, and
                // the finally block still clears the busy state.
                if (!CommunicationHelper.Instance.StartCommunication()) {
                    return;
                }
                // The whole list is replaced by the downloaded rows, so local edits that were not
                // uploaded are discarded.
                Items = new ObservableCollection<User>(CommunicationHelper.Instance.OfflineProxy.GetUsers().Select(u => new User(u)));
            }
            catch (OfflineException exc) {
                // OfflineException is caught before the general Exception, so it is shown with its
                // own message, while any other failure gets the generic download error text.
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(exc);
            }
            catch (Exception exc) {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(exc, "Hiba a letöltés közben!");
            }
            finally {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        private void UploadExecute() {
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("Felhasználók feltöltése");
            try {
                // An invalid grid stops the upload before any connection is attempted, and nothing
                // is sent.
                if (!IsValid) {
                    return;
                }
                if (!CommunicationHelper.Instance.StartCommunication()) {
                    return;
                }
                // SetUsers receives every row currently in Items, each converted with ToUser, in a
                // single list.
                CommunicationHelper.Instance.OfflineProxy.SetUsers(Items.Select(u => u.ToUser()).ToList());
                // On success the busy state is cleared before the confirmation message is shown.
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.Show("Felhasználói lista sikeresen feltöltve");
            }
            catch (OfflineException exc) {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(exc);
            }
            catch (Exception exc) {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
                MessageBoxHandler.ShowError(exc, "Hiba a feltöltés közben!");
            }
            finally {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        private void FromXlsExecute() {
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("Felhasználók betöltése excel-ből");
            try {
                // The imported rows replace Items without an IsValid check, unlike export and
                // upload.
                IList<User> users = Common.Common.XlsHandler.FromXls<User>();
                // A null result from the import (cancelled or nothing read) leaves the old rows in
                // place.
                if (users != null)
                    Items = new ObservableCollection<User>(users);
            }
            finally {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }

        private void ToXlsExecute() {
            Common.Common.DI.GetInstance<IMainViewModel>().AddBusy("Felhasználók kimásolása excel-be");
            try
            {
                // Export is refused while IsValid is false, and this method shows no message when
                // it does.
                if (!IsValid)
                {
                    return;
                }
                Common.Common.XlsHandler.ToXls(Items);
            }
            finally
            {
                Common.Common.DI.GetInstance<IMainViewModel>().RemoveBusy();
            }
        }
    }
}
