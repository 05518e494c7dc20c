/*
 * Code-behind for the collector view; its constructor only builds the content defined in XAML.
 */
using Ixledex.ServiceMain.Common;
using Ixledex.ServiceMain.Interfaces;

namespace ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for CollectorView.xaml
    /// </summary>
    public partial class CollectorView : UserControlBase, ICollectorView
    {
        public CollectorView()
        {
            InitializeComponent();
        }
    }
}
