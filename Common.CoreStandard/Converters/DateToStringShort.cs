using System;
using System.Globalization;
using Xamarin.Forms;

namespace Common.CoreStandard.Converters
{
    /// <summary>
    /// A DateTime as short local date and time text ("g" of the culture); UTC values are turned
    /// to local time, others are taken as local already.
    /// </summary>
    public class DateToStringShort : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is DateTime date))
            {
                return string.Empty;
            }
            if (date.Kind == DateTimeKind.Utc)
            {
                date = date.ToLocalTime();
            }
            return date.ToString("g", culture ?? CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
