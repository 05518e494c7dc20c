using DevExpress.Xpf.Core;
using System.Windows;

namespace Ixledex.ServiceMain
{
    public partial class LoginWindow : DXWindow
    {
        /// <summary>
        /// The theme is set before InitializeComponent so the window is built with it.
        /// </summary>
        public LoginWindow()
        {
            ThemeManager.SetThemeName(this, Theme.Office2010BlueName);
            InitializeComponent();
            // The user name is prefilled; the password is left for the user to type.
            this.UserName.Text = "Test";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
