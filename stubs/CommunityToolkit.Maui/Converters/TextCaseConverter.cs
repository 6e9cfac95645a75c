// Stand-in for CommunityToolkit.Maui (not served here): TextCaseConverter and the cases the app asks for.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public enum TextCaseType
{
    /// <summary>Every character upper case.</summary>
    Upper,

    /// <summary>The first character upper case, the rest unchanged.</summary>
    FirstUpper
}

public class TextCaseConverter : IValueConverter
{
    public TextCaseType Type { get; set; }

    /// <summary>
    /// Null gives null; any other value is taken as its text.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is null)
        {
            return null;
        }

        var text = value as string ?? value.ToString() ?? "";
        return Type switch
        {
            TextCaseType.Upper => text.ToUpper(culture),
            TextCaseType.FirstUpper when text.Length > 0 => char.ToUpper(text[0], culture) + text[1..],
            _ => text
        };
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
