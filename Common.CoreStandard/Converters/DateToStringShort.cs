using System;
using System.Globalization;
using Xamarin.Forms;

namespace Common.CoreStandard.Converters
{
    /// <summary>
    /// A DateTime or DateTimeOffset as short local date and time text ("g" of the culture); UTC
    /// values are turned to local time, other DateTimes are taken as local already.
    /// </summary>
    public class DateToStringShort : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            DateTime date;
            if (value is DateTimeOffset offset)
            {
                date = offset.LocalDateTime;
            }
            else if (value is DateTime dateTime)
            {
                date = dateTime.Kind == DateTimeKind.Utc ? dateTime.ToLocalTime() : dateTime;
            }
            else
            {
                return string.Empty;
            }
            return date.ToString("g", culture ?? CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
