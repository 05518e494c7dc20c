/*
 * Picks a row background for receipt records from the parity of NapnyitasIndex, so consecutive
 * index values alternate between two brushes. Values that are not receipt records get a dark
 * violet brush.
 */
namespace Ixledex.ServiceMain.Views
{
    using System;
    using System.Globalization;
    using System.Windows.Data;
    using System.Windows.Media;

    using Ixledex.ServiceMain.ViewModels;

    public class ClassToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var receiptRecord = value as AccountingViewModel.ReceiptRecord;
            if (receiptRecord != null)
            {
                // The C# remainder keeps the sign, so 3 gives 1 and the second brush, while -3
                // gives -1 and falls to the default case's third brush.
                switch (receiptRecord.NapnyitasIndex % 2)
                {
                    case 0:
                        return new SolidColorBrush(Color.FromRgb(255, 255, 177));
                    case 1:
                        return new SolidColorBrush(Color.FromRgb(192, 255, 255));
                    default:
                        return new SolidColorBrush(Color.FromRgb(255, 172, 184));
                }
            }

            return new SolidColorBrush(Colors.DarkViolet);
        }

        /// <summary>
        /// Returns the input unchanged; the colouring only works in one direction.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
