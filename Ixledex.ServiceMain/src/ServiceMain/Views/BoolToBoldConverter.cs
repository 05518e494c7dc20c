/*
 * One-way binding converter that turns a bool into FontWeights.Bold for true and Normal for false.
 * Any target type other than FontWeight throws, a null or non-bool value fails the cast, and
 * ConvertBack is not supported.
 */
namespace ServiceMain.Views
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using Ixledex.CashRegister.Messages;

    public class BoolToBoldConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(FontWeight))
            {
                throw new InvalidOperationException("The target must be a FontWeight");
            }

            var bVal = (bool)value;
            return (bVal ? FontWeights.Bold : FontWeights.Normal);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
