/*
 * Turns DateTime or DateTimeOffset binding values into the relative date text from
 * ToTodayYesterdayDateString. Any other value, including null, becomes an empty string.
 */
using System.Globalization;
using CommunityToolkit.Maui.Converters;
using Velvelin.Helpers;

namespace Velvelin.Converters;

public class DateTimeConverter : ICommunityToolkitValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value switch
        {
            DateTimeOffset time => time.DateTime.ToTodayYesterdayDateString(),
            DateTime time => time.ToTodayYesterdayDateString(),
            _ => ""
        };
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value;
    }

    public object DefaultConvertReturnValue => throw new NotSupportedException();
    public object DefaultConvertBackReturnValue => throw new NotSupportedException();
    /// <summary>
    /// Declared as DateTime, although Convert also accepts DateTimeOffset.
    /// </summary>
    public Type FromType { get; } = typeof(DateTime);
    public Type ToType { get; } = typeof(string);
}
