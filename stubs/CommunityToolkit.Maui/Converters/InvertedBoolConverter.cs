// Stand-in for CommunityToolkit.Maui (not served here): InvertedBoolConverter, true <-> false.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>
/// Negates a bool in both directions; any other input, null included, throws ArgumentException.
/// </summary>
public class InvertedBoolConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => Invert(value);

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => Invert(value);

    private static bool Invert(object? value) => value is bool flag
        ? !flag
        : throw new ArgumentException($"Expected a bool, got {value?.GetType().Name ?? "null"}.", nameof(value));
}
