/*
 * Exposes a checklist view model as a bindable property on a reusable content view, so a parent
 * can supply it through binding.
 */
using Velvelin.ViewModels;

namespace Velvelin.Controls;

public partial class ChecklistView : ContentView
{
    /// <summary>
    /// No default value or change callback is given, so the property starts null and setting it
    /// only stores the value.
    /// </summary>
    public static readonly BindableProperty ChecklistProperty = BindableProperty.Create(
        nameof(Checklist), typeof(ChecklistViewModel), typeof(ChecklistView));

    public ChecklistViewModel? Checklist
    {
        get => (ChecklistViewModel?)GetValue(ChecklistProperty);
        set => SetValue(ChecklistProperty, value);
    }

    public ChecklistView()
    {
        InitializeComponent();
    }
}
