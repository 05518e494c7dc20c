/*
 * WPF code-behind for the UserView control, which does nothing beyond loading its markup; it is
 * reachable as IUserView.
 */
using System.Windows;
using System.Windows.Controls;

using Ixledex.ServiceMain.Interfaces;
using Ixledex.ServiceMain.Common;

namespace ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for UserView.xaml
    /// </summary>
    public partial class UserView : UserControlBase, IUserView
    {
        public UserView()
        {
            // Loads the matching XAML, so it has to run before the control's named elements exist.
            InitializeComponent();
        }

    }
}
