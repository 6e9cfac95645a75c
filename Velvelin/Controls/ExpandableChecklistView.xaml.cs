/*
 * Shows a checklist in an expander whose body is built lazily on its first expansion, and
 * announces each expand or collapse to screen readers with the checklist's title. Tapping the
 * header flips the expander state, which raises the handler that does the announcing and loading.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Velvelin.Helpers;
using Velvelin.ViewModels;

namespace Velvelin.Controls;

public partial class ExpandableChecklistView
{
    public ChecklistViewModel Checklist
    {
        get => (ChecklistViewModel)GetValue(ChecklistProperty);
        set => SetValue(ChecklistProperty, value);
    }

    /// <summary>
    /// Defaults to null and binds one-way, so the view reads the checklist but never writes it
    /// back.
    /// </summary>
    public static readonly BindableProperty ChecklistProperty = BindableProperty.Create(
        nameof(Checklist),
        typeof(ChecklistViewModel),
        typeof(ExpandableChecklistView),
        defaultValue: null,
        defaultBindingMode: BindingMode.OneWay);

    public ExpandableChecklistView()
    {
        InitializeComponent();
    }

    private async void Expander_OnExpandedChanged(object sender, ExpandedChangedEventArgs e)
    {
        ScreenReaderHelper.Announce(
            $"{Checklist.Title} {(e.IsExpanded
                ? Velvelin.Resources.Translations.AppResources.expanded_btn
                : Velvelin.Resources.Translations.AppResources.minimized_btn)}");

        // Collapsing, or expanding once the lazy content already exists, skips loading, so the
        // content is built only on the first expansion.
        if (!e.IsExpanded || LazyView.HasLazyViewLoaded)
            return;

        await LazyView.LoadViewAsync();
    }

    /// <summary>
    /// A new Command is built on each read; flipping IsExpanded raises the expanded-changed handler
    /// above.
    /// </summary>
    public ICommand ExpanderHeaderTappedCommand => new Command(() => { Expander.IsExpanded = !Expander.IsExpanded; });
}
