// Stand-in for CommunityToolkit.Maui (not served here): IsNullConverter.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>
/// True only for null; ConvertBack throws.
/// </summary>
public class IsNullConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value is null;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
