/*
 * The main application window: a static constructor installs custom DevExpress grid and editor
 * localizers, and the instance constructor applies a theme and waits for the first Loaded event to
 * wire up the view model. After that, each ribbon page change sets the view model's
 * CurrentViewModel to the matching child view model.
 */
using System;

using Microsoft.Practices.Prism.Regions;

using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Interfaces;

using IView = Ixledex.ServiceMain.Common.Interfaces.IView;
using IViewModel = Ixledex.ServiceMain.Common.Interfaces.IViewModel;

namespace Ixledex.ServiceMain
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : IMainView
	{
		private IMainViewModel viewModel;

		/// <summary>
		/// Runs once per process, before the first window is built, so every grid and editor is
		/// created with the custom localizers already active.
		/// </summary>
		static MainWindow()
		{
			DevExpress.Xpf.Grid.GridControlLocalizer.Active = new Localization.CustomDxGridLocalizer();
			DevExpress.Xpf.Editors.EditorLocalizer.Active = new Localization.CustomEditorLocalizer();
		}

		public MainWindow()
		{
			DevExpress.Xpf.Core.ThemeManager.SetThemeName(this, "MetropolisLight");

			this.InitializeComponent();

			Loaded += (sender, args) =>
			          {
				          // Stops a repeated Loaded event from resolving a second view model or
				          // adding the version to the title a second time.
				          if (this.viewModel == null)
				          {
					          // Resolving it through DI and assigning it as DataContext lets the
					          // bindings and the view field share one instance.
					          DataContext = Common.Common.DI.GetInstance<IMainViewModel>();

					          this.viewModel = (IMainViewModel) DataContext;
					          ViewModel = viewModel;
					          this.viewModel.View = this;
					          // The PLU content is shown first, matching the ribbon handler's
					          // mapping for PluRibbonPage.
					          this.viewModel.CurrentViewModel = this.viewModel.PluViewModel;

                                var info = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                                Title = string.Format("{0} v{1}",
                                                      Title, info.FileVersion);
				          }
			          };
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			Common.Common.MessageBoxHandler.CloseLoadingScreen();
		}

		private void RibbonControl_SelectedPageChanged(object sender, DevExpress.Xpf.Ribbon.RibbonPropertyChangedEventArgs e)
		{
			// The ribbon may raise this before Loaded has set the view model, and such changes are
			// ignored.
			if (this.viewModel == null)
			{
				return;
			}

			// A page that matches none of these branches leaves CurrentViewModel unchanged.
			if (Equals(e.NewValue, PluRibbonPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.PluViewModel;
			}
			else if (Equals(e.NewValue, this.CollectorRibbonPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.CollectorViewModel;
			}
			else if (Equals(e.NewValue, this.UserRibbonPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.UserViewModel;
			}
			else if (Equals(e.NewValue, this.CashRegisterRibbonPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.CashRegisterViewModel;
			}
			else if (Equals(e.NewValue, this.VoucherRibbonPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.VoucherViewModel;
			}
			else if (Equals(e.NewValue, this.CashRegisterSettingsPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.CashRegisterSettingsViewModel;
			}
			else if (Equals(e.NewValue, this.AccountingRibbonPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.AccountingViewModel;			
			}
            else if (Equals(e.NewValue, this.ReportsRibbonPage))
			{
				this.viewModel.CurrentViewModel = this.viewModel.ReportViewModel;			
			}
		}
        #region IView Members

        public void SetIsBusy(bool isBusy)
        {
        }

        #endregion

        #region IView Members

        public IViewModel ViewModel
        {
            get;
            // Assigned only in the Loaded handler.
            private set;
        }

        public void SetViewModel(IViewModel viewModel)
        {
            throw new NotSupportedException();
        }

        public void Close(IRegion region = null)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
