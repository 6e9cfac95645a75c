/*
 * A content view that exposes a link collection and a link-tap command as bindable properties, so
 * a hosting page can supply both through bindings.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using Velvelin.Navigation;
using Velvelin.ViewModels;

namespace Velvelin.Controls;

public partial class LinkListView : ContentView
{
    public ICollection<LinkListItemViewModel>? Links
    {
        // Nothing sets a default, so this returns null until a value is bound or assigned.
        get => (ICollection<LinkListItemViewModel>)GetValue(LinksProperty);
        set => SetValue(LinksProperty, value);
    }

    /// <summary>
    /// nameof keeps the registered name matching the wrapper property, which bindings rely on.
    /// </summary>
    public static readonly BindableProperty LinksProperty = BindableProperty
        .Create(nameof(Links), typeof(ICollection<LinkListItemViewModel>), typeof(LinkListView));
    
    public IRelayCommand<ExternalLink>? LinkTappedCommand
    {
        get => (IRelayCommand<ExternalLink>)GetValue(LinkTappedCommandProperty);
        set => SetValue(LinkTappedCommandProperty, value);
    }

    public static readonly BindableProperty LinkTappedCommandProperty = BindableProperty.Create(
        nameof(LinkTappedCommand), typeof(IRelayCommand<ExternalLink>), typeof(LinkListView));

    public LinkListView()
    {
        // Loads the view's XAML markup.
        InitializeComponent();
    }
}
