using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Common.ViewModels;

namespace Ixledex.ServiceMain.Common.Views
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml
    /// </summary>
    public partial class SettingsView : UserControlBase, ISettingsView
    {
        public SettingsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The property grid edits the setting that the view model shows.
        /// </summary>
        public override void SetViewModel(IViewModel viewModel)
        {
            base.SetViewModel(viewModel);
            SettingEditor.SelectedObject = ((SettingsViewModel)viewModel).Setting;
            viewModel.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "Setting")
                {
                    SettingEditor.SelectedObject = ((SettingsViewModel)viewModel).Setting;
                }
            };
        }
    }
}
