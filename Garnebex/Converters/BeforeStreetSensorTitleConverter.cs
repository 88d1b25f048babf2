/*
 * Formats a bound sensor title for display as " < " plus the text, so "Lobby" becomes " < Lobby";
 * null, empty or non-string values become an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Garnebex.Converters
{
    public class BeforeStreetSensorTitleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string data = value as string;
            if (!String.IsNullOrEmpty(data))
            {
                return " < " + data;
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns null, so this converter only works one way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
