using System.Windows.Controls;
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Interfaces;

namespace Ixledex.ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for TradeView.xaml
    /// </summary>
    public partial class TradeView : UserControlBase, ITradeView
    {
        public TradeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints the grid on the printer that the user picks.
        /// </summary>
        public void PrintGrid()
        {
            var printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(TradeGrid, "Forgalom");
            }
        }
    }
}
