using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for SettingsView.xaml: the register settings, each with the editor that
    /// SettingsTemplateSelector picks.
    /// </summary>
    public partial class SettingsView : UserControlBase, ISettingsView
    {
        public SettingsView()
        {
            InitializeComponent();
        }
    }
}
