/*
 * WPF code-behind whose constructor only loads the VoucherView markup, and which is exposed
 * through UserControlBase and IVoucherView.
 */
using System.Windows;
using System.Windows.Controls;

using Ixledex.ServiceMain.Common.Interfaces;
using Ixledex.ServiceMain.Interfaces;
using Ixledex.ServiceMain.Common;

namespace ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for VoucherView.xaml
    /// </summary>
    public partial class VoucherView : UserControlBase, IVoucherView
    {

        public VoucherView()
        {
            // Loads the XAML-declared content; until it runs the control is empty.
            InitializeComponent();
        }



    }
}
