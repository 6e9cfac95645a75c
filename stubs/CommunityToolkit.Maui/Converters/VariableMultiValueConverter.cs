// Stand-in for CommunityToolkit.Maui (not served here): VariableMultiValueConverter, which joins
// bool values by a condition. It is also a markup extension that gives itself, so XAML can write
// {toolkit:VariableMultiValueConverter ConditionType=All}.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

public enum MultiBindingCondition
{
    /// <summary>Every value is true.</summary>
    All,

    /// <summary>At least one value is true.</summary>
    Any,

    /// <summary>No value is true.</summary>
    None
}

public class VariableMultiValueConverter : IMultiValueConverter, IMarkupExtension<VariableMultiValueConverter>
{
    public MultiBindingCondition ConditionType { get; set; }

    /// <summary>
    /// A value counts as true only when it is the bool true; null, unset and other values count
    /// as false.
    /// </summary>
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        var trueCount = values?.Count(value => value is true) ?? 0;
        var count = values?.Length ?? 0;

        return ConditionType switch
        {
            MultiBindingCondition.All => trueCount == count,
            MultiBindingCondition.Any => trueCount > 0,
            MultiBindingCondition.None => trueCount == 0,
            _ => throw new InvalidOperationException($"Unknown condition {ConditionType}.")
        };
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) =>
        throw new NotSupportedException();

    public VariableMultiValueConverter ProvideValue(IServiceProvider serviceProvider) => this;

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => this;
}
