/*
 * Downloads the footer texts from the cash register into a footer editor view model and uploads
 * them back, through two commands. Each command marks the main view busy, starts communication
 * through the shared CommunicationHelper, and calls its offline proxy. Errors are not passed on:
 * offline protocol errors and any other exception are shown in a message box, and a finally block
 * clears the busy state.
 */
namespace Ixledex.ServiceMain.ViewModels
{
    using System;

    using Microsoft.Practices.Prism.Commands;

    using Ixledex.CashRegister.Offline;

    using Ixledex.ServiceMain.Common.Common;
    using Ixledex.ServiceMain.Common.ViewModels;
    using Ixledex.ServiceMain.Interfaces;
    using MessageBoxHandler = Ixledex.ServiceMain.MessageBoxHandler;
    

    public class CashRegisterViewModel : ViewModelBase, ICashRegisterViewModel
    {
        private IFooterTextViewModel footerTextViewModel;
        private DelegateCommand download;
        private DelegateCommand upload;

        /// <summary>
        /// The footer editor comes from the DI container; both commands are created once here with
        /// no CanExecute delegate, so Prism treats them as always executable.
        /// </summary>
        public CashRegisterViewModel()
        {
            this.FooterTextViewModel = DI.GetInstance<IFooterTextViewModel>();
            this.Download = new DelegateCommand(this.DownloadExecute);
            this.Upload = new DelegateCommand(this.UploadExecute);
        }

        public IFooterTextViewModel FooterTextViewModel
        {
            get
            {
                return this.footerTextViewModel;
            }

            set
            {
                this.footerTextViewModel = value;
                this.OnPropertyChanged(() => this.FooterTextViewModel);
            }
        }

        public DelegateCommand Download
        {
            get
            {
                return this.download;
            }

            set
            {
                this.download = value;
                this.OnPropertyChanged(() => this.Download);
            }
        }

        public DelegateCommand Upload
        {
            get
            {
                return this.upload;
            }

            set
            {
                this.upload = value;
                this.OnPropertyChanged(() => this.Upload);
            }
        }

        /// <summary>
        /// Replaces the editor's SimpleTexts with the result of GetFooter; if communication cannot
        /// start or the call throws, the assignment never runs and the editor keeps its previous
        /// texts.
        /// </summary>
        private void DownloadExecute()
        {
            DI.GetInstance<IMainViewModel>().AddBusy("Lábléc adatok letöltése");
            try
            {
                // When communication cannot be started the method returns without a message; the
                // finally block still clears the busy indicator.
                if (!CommunicationHelper.Instance.StartCommunication())
                {
                    return;
                }

                this.FooterTextViewModel.SimpleTexts = CommunicationHelper.Instance.OfflineProxy.GetFooter();
            }
            catch (OfflineException ex)
            {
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
        /// Sends the editor's current SimpleTexts to the register with SetFooter and confirms
        /// success in a message box; the busy state is removed before that confirmation is shown.
        /// </summary>
        private void UploadExecute()
        {
            DI.GetInstance<IMainViewModel>().AddBusy("Lábléc adatok feltöltése");
            try
            {
                if (!CommunicationHelper.Instance.StartCommunication())
                {
                    return;
                }

                CommunicationHelper.Instance.OfflineProxy.SetFooter(this.FooterTextViewModel.SimpleTexts);

                DI.GetInstance<IMainViewModel>().RemoveBusy();

                MessageBoxHandler.Show("Lábléc adatok sikeresen feltöltve");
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
    }
}
