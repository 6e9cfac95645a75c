// Stand-in for CommunityToolkit.Maui (not served here): IsStringNotNullOrEmptyConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class IsStringNotNullOrEmptyConverter : IValueConverter
{
    /// <summary>
    /// False for null and for the empty string, true otherwise.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is not (null or "");

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
