// Stand-in for CommunityToolkit.Maui (not served here): IsListNotNullOrEmptyConverter.
using System.Collections;
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public class IsListNotNullOrEmptyConverter : IValueConverter
{
    /// <summary>
    /// True for a sequence with at least one element; false for null, an empty sequence or
    /// anything that is not a sequence.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not IEnumerable sequence)
        {
            return false;
        }

        var enumerator = sequence.GetEnumerator();
        try
        {
            return enumerator.MoveNext();
        }
        finally
        {
            (enumerator as IDisposable)?.Dispose();
        }
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
