using System;
using System.Globalization;

namespace Tests
{
    /// <summary>
    /// Runs a test body under hu-HU (decimal comma) and restores the culture afterwards.
    /// </summary>
    internal static class HungarianCulture
    {
        public static void Run(Action action)
        {
            var culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("hu-HU");
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
