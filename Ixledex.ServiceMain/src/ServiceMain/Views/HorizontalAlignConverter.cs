/*
 * One-way binding converter from a TcuAlign value to HorizontalAlignment, accepted only when the
 * binding target is HorizontalAlignment.
 */
namespace ServiceMain.Views
{
    using System;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;
    using Ixledex.CashRegister.Messages;

    public class HorizontalAlignConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType != typeof(HorizontalAlignment))
            {
                throw new InvalidOperationException("The target must be a HorizontalAlignment");
            }

            // Viz_Left maps to Left, Viz_Middle to Center and Viz_Right to Right; any other
            // TcuAlign value throws rather than falling back to a default, and a null value fails
            // the unboxing cast.
            switch ((TcuAlign)value)
            {
                case TcuAlign.Viz_Left:
                    return HorizontalAlignment.Left;
                case TcuAlign.Viz_Middle:
                    return HorizontalAlignment.Center;
                case TcuAlign.Viz_Right:
                    return HorizontalAlignment.Right;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
