/*
 * Code-behind for the report view that, once the XAML is loaded, replaces the consumption report
 * group box header with a bold black label.
 */
namespace Ixledex.ServiceMain.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    using Ixledex.ServiceMain.Common;

    using Ixledex.ServiceMain.Interfaces;

    /// <summary>
    /// Interaction logic for ReportView.xaml
    /// </summary>
    public partial class ReportView : UserControlBase, IReportView
    {
        public ReportView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the named
            // FogyasztasRiportGroupBox; called earlier, that field would still be null.
            CustomInit();
        }

        private void CustomInit()
        {
            // Fogyasztás összesítő
            this.FogyasztasRiportGroupBox.Header = new Label()
            {
                Content = "Fogyasztás két dátum között",
                Foreground = Brushes.Black,
                FontWeight = FontWeights.Bold
            };
        }
    }
}
