/*
 * Top-level view model of the service application. The constructor resolves a view and view model
 * pair for each page from the DI container, links them, and keeps the view models; setting
 * CurrentViewModel adds that page's view to the main region on first use and activates it. AddBusy
 * and RemoveBusy show and hide the shared loading screen used by the page view models. It also
 * uploads a whole folder: .xlsx files named collectors, plus, vouchers or users are read and sent
 * to the register in that fixed order within one communication session.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Ixledex.CashRegister.Messages;
using Ixledex.CashRegister.Offline;
using Ixledex.ServiceMain.Common.Common;
using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Common.ViewModels;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.ViewModels
{
    using Common = Ixledex.ServiceMain.Common.Common;

    public class MainViewModel : ViewModelBase, IMainViewModel
    {
        private IViewModel currentViewModel;
        private DelegateCommand uploadFolder;
        private DelegateCommand uploadFolderSelect;
        private string uploadPath;

        /// <summary>
        /// Both objects come from the DI container; SetViewModel attaches the view model to the
        /// view before the view model is returned.
        /// </summary>
        public static TViewModel CreateViewModel<TView, TViewModel>() where TView : IView
                                                    where TViewModel : IViewModel
        {
            TView view = Common.DI.GetInstance<TView>();
            TViewModel viewModel = Common.DI.GetInstance<TViewModel>();
            view.SetViewModel(viewModel);
            return viewModel;
        }

        public void AddBusy(string content)
        {
            Common.MessageBoxHandler.SetLoadingScreen(content);
        }

        public void RemoveBusy()
        {
            Common.MessageBoxHandler.HideLoadingScreen();
        }

        /// <summary>
        /// The order of this list is the order in which the folder upload sends data; names are
        /// matched against file names without case sensitivity.
        /// </summary>
        private readonly IList<string> files = new List<string>()
            {                
                "collectors",                                               
                "plus",                                               
                "vouchers",
                "users"
            };

        public MainViewModel()
        {
            PluViewModel = CreateViewModel<IPluView, IPluViewModel>();
            CollectorViewModel = CreateViewModel<ICollectorView, ICollectorViewModel>();
            UserViewModel = CreateViewModel<IUserView, IUserViewModel>();
            CashRegisterViewModel = CreateViewModel<ICashRegisterView, ICashRegisterViewModel>();
            VoucherViewModel = CreateViewModel<IVoucherView, IVoucherViewModel>();
            CashRegisterSettingsViewModel = CreateViewModel<Ixledex.ServiceMain.Common.Interfaces.ISettingsView, Ixledex.ServiceMain.Common.Interfaces.ISettingsViewModel>();            
            AccountingViewModel = CreateViewModel<IAccountingView, IAccountingViewModel>();
            ReportViewModel = CreateViewModel<IReportView, IReportViewModel>();
            UploadFolder = new DelegateCommand(UploadFolderExecute);
            UploadFolderSelect = new DelegateCommand(UploadFolderSelectExecute);
        }

        /// <summary>
        /// Expects a non-null value, because ShowCurrentView reads its View before the change
        /// notification is raised.
        /// </summary>
        public IViewModel CurrentViewModel
        {
            get
            {
                return currentViewModel;
            }
            set
            {
                currentViewModel = value;
                ShowCurrentView();
                OnPropertyChanged(() => CurrentViewModel);
            }
        }

        /// <summary>
        /// A view is added to the region and its child views are created only the first time; later
        /// selections of the same page just activate the existing view.
        /// </summary>
        private void ShowCurrentView()
        {
            IRegion region = Common.DI.GetInstance<IRegionManager>().Regions[Constants.MainRegionName];

            if (!region.Views.Contains(CurrentViewModel.View))
            {
                var newView = region.Add(CurrentViewModel.View);
                CurrentViewModel.CreateChildViews(newView);
            }

            region.Activate(CurrentViewModel.View);
        }

        public IPluViewModel PluViewModel { get; private set; }

        public ICollectorViewModel CollectorViewModel { get; private set; }

        public IUserViewModel UserViewModel { get; private set; }

        public ICashRegisterViewModel CashRegisterViewModel { get; private set; }

        public IVoucherViewModel VoucherViewModel { get; private set; }

        public IAccountingViewModel AccountingViewModel { get; private set; }

        public IReportViewModel ReportViewModel { get; private set; }

        public Ixledex.ServiceMain.Common.Interfaces.ISettingsViewModel CashRegisterSettingsViewModel { get; private set; }
        
        public DelegateCommand UploadFolder
        {
            get
            {
                return uploadFolder;
            }
            set
            {
                uploadFolder = value;
                OnPropertyChanged(() => UploadFolder);
            }
        }

        public DelegateCommand UploadFolderSelect
        {
            get
            {
                return uploadFolderSelect;
            }
            set
            {
                uploadFolderSelect = value;
                OnPropertyChanged(() => UploadFolderSelect);
            }
        }

        public string UploadPath
        {
            get
            {
                return uploadPath;
            }
            set
            {
                uploadPath = value;
                OnPropertyChanged(() => UploadPath);
            }
        }

        /// <summary>
        /// UploadPath changes only when the dialog ends with OK; cancelling keeps the previous
        /// folder.
        /// </summary>
        private void UploadFolderSelectExecute()
        {            
            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                UploadPath = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Matches the file name without extension, ignoring case, as the folder filter does:
        /// "Plus.xlsx" is found for "plus".
        /// </summary>
        private string GetFilePath(string fileName, IEnumerable<string> fileNames)
        {
            return fileNames.FirstOrDefault(file => string.Equals(Path.GetFileNameWithoutExtension(file), fileName, StringComparison.OrdinalIgnoreCase));
        }

        private void UploadFolderExecute()
        {            
            // Directory.Exists is also false for a null or empty path, so no folder selected ends
            // here too.
            if (!Directory.Exists(UploadPath))
            {
                MessageBoxHandler.Show("Nem létező mappa! Válasszon ki egy másikat!");
                return;
            }
            AddBusy("Mappa tartalmának feltöltése a pénztárgépre");
            try
            {
                // The extension test is an exact, case-sensitive comparison with ".xlsx" while the
                // name test ignores case: "Plus.xlsx" is picked up, "plus.XLSX" is not.
                var fileNames =
                   Directory.EnumerateFiles(UploadPath)
                            .Where(f => Path.GetExtension(f) == ".xlsx" &&
                                        (files.Any(e => Path.GetFileNameWithoutExtension(f) != null && Path.GetFileNameWithoutExtension(f).ToLower() == e.ToLower())))
                            .ToList();

                // With no matching file the register is never contacted; the outer finally still
                // hides the busy screen.
                if (fileNames.Count == 0)
                {
                    return;
                }
                try
                {
                    if (!CommunicationHelper.Instance.StartCommunication())
                    {
                        return;
                    }
                    try
                    {
                        // Loops over the fixed name list rather than the found files, so
                        // collectors are always sent before PLUs, vouchers and users, whatever
                        // order the folder lists them in.
                        foreach (var file in files)
                        {
                            var filePath = GetFilePath(file, fileNames);
                            // A name without a matching file is skipped and the remaining ones are
                            // still uploaded.
                            if (string.IsNullOrEmpty(filePath))
                            {
                                continue;
                            }
                            switch (file)
                            {
                                case "collectors":
                                    // Each sheet is read into the message type the proxy expects,
                                    // for example Collector here, and sent in a single call.
                                    var collectors = Common.XlsHandler.FromXls<Collector>(filePath);
                                    CommunicationHelper.Instance.OfflineProxy.SetCollectors(collectors);
                                    break;
                                case "plus":
                                    var plus = Common.XlsHandler.FromXls<Plu>(filePath);
                                    CommunicationHelper.Instance.OfflineProxy.SetPlus(plus, true);
                                    break;
                                case "vouchers":
                                    var vouchers = Common.XlsHandler.FromXls<Voucher>(filePath);
                                    CommunicationHelper.Instance.OfflineProxy.SetVouchers(vouchers);
                                    break;
                                case "users":
                                    var users = Common.XlsHandler.FromXls<User>(filePath);
                                    CommunicationHelper.Instance.OfflineProxy.SetUsers(users);
                                    break;

                            }
                        }
                    }
                    finally
                    {
                        // Stopping in finally ends the session even when a read or upload throws;
                        // the exception then goes on to the catch blocks below, and files after
                        // the failing one are not sent.
                        CommunicationHelper.Instance.StopCommunication();
                    }
                }
                catch (OfflineException offlineException)
                {
                    RemoveBusy();
                    MessageBoxHandler.ShowError(offlineException);
                }
                catch (Exception e)
                {
                    RemoveBusy();
                    // Any other failure is reported with an empty extra message.
                    MessageBoxHandler.ShowError(e, string.Empty);
                }
            }
            finally
            {
                RemoveBusy();
            }
        }
    }
}
