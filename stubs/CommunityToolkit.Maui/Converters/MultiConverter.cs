// Stand-in for CommunityToolkit.Maui (not served here): MultiConverter, a chain of converters.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>
/// The converters written inside it in XAML run in order, each taking the previous one's output.
/// </summary>
[ContentProperty(nameof(Converters))]
public class MultiConverter : IValueConverter
{
    public IList<IValueConverter> Converters { get; } = new List<IValueConverter>();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        foreach (var converter in Converters)
        {
            value = converter.Convert(value, targetType, parameter, culture);
        }

        return value;
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
