// Stand-in for CommunityToolkit.Maui (not served here): ItemTappedEventArgsConverter, the tapped
// item out of a ListView's ItemTapped event.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class ItemTappedEventArgsConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        null => null,
        ItemTappedEventArgs args => args.Item,
        _ => throw new ArgumentException($"Expected ItemTappedEventArgs, got {value.GetType().Name}.", nameof(value))
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
