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
            // The fields are prefilled with fixed values.
            this.UserName.Text = "Test";
            this.Password.Text = "TestPassword1@";
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
