using System.Windows;
using System.Windows.Controls;

namespace ServiceMain.Views
{
    /// <summary>
    /// Interaction logic for SimpleTextView.xaml
    /// </summary>
    public partial class SimpleTextView : UserControl
    {
        /// <summary>
        /// Has no code-behind logic; the text editor is declared only in the XAML as textEdit.
        /// </summary>
        public SimpleTextView()
        {
            InitializeComponent();
        }
    }
}
