/*
 * WPF code-behind that only loads its XAML markup, and is usable as UserControlBase and IPluView.
 */
using System.Windows;
using System.Windows.Controls;

using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Interfaces;
using Ixledex.ServiceMain.Common;

namespace ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for PluView.xaml
    /// </summary>
    public partial class PluView : UserControlBase, IPluView
    {
        public PluView()
        {
            // Builds the control's visual tree from its XAML; without this call the control shows
            // nothing.
            InitializeComponent();
        }
    }
}
