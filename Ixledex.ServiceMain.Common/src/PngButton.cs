/*
 * Adds two image properties, Png and PngIn, to a WPF Button as dependency properties that default
 * to null. The CLR properties only wrap GetValue and SetValue, so XAML styles, templates and
 * bindings read and write the same stored values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Ixledex.ServiceMain.Common
{
    public class PngButton : Button
    {
        /// <summary>
        /// The registered name "Png" must match the wrapper property for XAML to resolve it.
        /// </summary>
        public static readonly DependencyProperty PngProperty = DependencyProperty.Register("Png",
            typeof(BitmapImage), typeof(PngButton),
            new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty PngInProperty = DependencyProperty.Register("PngIn",
            typeof(BitmapImage), typeof(PngButton),
            new FrameworkPropertyMetadata(null));

        public BitmapImage Png
        {
            get
            {
                return (BitmapImage)GetValue(PngProperty);
            }
            set
            {
                SetValue(PngProperty, value);
            }
        }

        public BitmapImage PngIn
        {
            get
            {
                return (BitmapImage)GetValue(PngInProperty);
            }
            set
            {
                SetValue(PngInProperty, value);
            }
        }

    }
}
