// Stand-in for CommunityToolkit.Maui (not served here): IsStringNullOrEmptyConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class IsStringNullOrEmptyConverter : IValueConverter
{
    /// <summary>
    /// True for null and for the empty string.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is null or "";

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
