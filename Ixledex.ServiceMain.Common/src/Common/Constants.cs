/*
 * Shared static values: four region name strings and a set of fully opaque solid-color brushes,
 * each created once and reused.
 */
using System.Windows;
using System.Windows.Media;

namespace Ixledex.ServiceMain.Common.Common
{
    public class Constants
    {
        /// <summary>
        /// static readonly rather than const, so other assemblies read the value at run time
        /// instead of copying it in at compile time.
        /// </summary>
        public static readonly string MainRegionName = "MainRegion";
        public static readonly string PersonalizeRegionName = "PersonalizeRegion";
        public static readonly string ServiceFunctionRegionName = "ServiceFunctionRegion";
        public static readonly string ConfigRegionName = "ConfigRegion";

        /// <summary>
        /// The first argument is alpha, and 255 makes each brush fully opaque; the next three are
        /// red, green and blue.
        /// </summary>
        public static readonly System.Windows.Media.Brush Orange =
            new SolidColorBrush(Color.FromArgb(255, 243, 122, 83));

        public static readonly System.Windows.Media.Brush Beige =
            new SolidColorBrush(Color.FromArgb(255, 163, 141, 80));

        public static readonly System.Windows.Media.Brush Black =
            new SolidColorBrush(Color.FromArgb(255, 62, 62, 63));

        public static readonly System.Windows.Media.Brush LightGray =
            new SolidColorBrush(Color.FromArgb(255, 242, 243, 244));

        /// <summary>
        /// Uses the same color as LightGray but is a separate brush instance.
        /// </summary>
        public static readonly System.Windows.Media.Brush BorderColor =
            new SolidColorBrush(Color.FromArgb(255, 242, 243, 244));


    }
}
