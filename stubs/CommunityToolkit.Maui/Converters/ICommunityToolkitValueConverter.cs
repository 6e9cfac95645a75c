// Stand-in for CommunityToolkit.Maui (not served here): the converter interface the app's own
// converters implement. It is an IValueConverter, so XAML takes it wherever a converter goes.
namespace CommunityToolkit.Maui.Converters;

public interface ICommunityToolkitValueConverter : IValueConverter
{
    /// <summary>
    /// What Convert gives for an input it cannot convert.
    /// </summary>
    object? DefaultConvertReturnValue { get; }

    /// <summary>
    /// What ConvertBack gives for an input it cannot convert back.
    /// </summary>
    object? DefaultConvertBackReturnValue { get; }

    /// <summary>
    /// The type Convert takes.
    /// </summary>
    Type FromType { get; }

    /// <summary>
    /// The type Convert gives.
    /// </summary>
    Type ToType { get; }
}
