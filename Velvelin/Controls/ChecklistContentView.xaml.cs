namespace Velvelin.Controls;

/// <summary>
/// The bullets of one checklist; its BindingContext is the ChecklistViewModel.
/// </summary>
public partial class ChecklistContentView : ContentView
{
    public ChecklistContentView()
    {
        InitializeComponent();
    }
}
