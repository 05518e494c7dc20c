using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Interfaces;

namespace ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for CashRegisterView.xaml: the four footer lines, each in a SimpleTextView.
    /// </summary>
    public partial class CashRegisterView : UserControlBase, ICashRegisterView
    {
        public CashRegisterView()
        {
            InitializeComponent();
        }
    }
}
