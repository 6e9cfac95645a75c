/*
 * Reusable view that exposes a video view model and a tap command as bindable properties, so a
 * parent can set both through bindings.
 */
using Velvelin.ViewModels;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.Input;

namespace Velvelin.Controls;

public partial class VideoView : ContentView
{
    /// <summary>
    /// Registered without a default value, so Video stays null until a binding or caller sets it.
    /// </summary>
    public static readonly BindableProperty VideoProperty =
        BindableProperty.Create(nameof(Video), typeof(VideoViewModel), typeof(VideoView));

    public VideoViewModel Video
    {
        get => (VideoViewModel)GetValue(VideoProperty);
        set => SetValue(VideoProperty, value);
    }

    public static readonly BindableProperty VideoTappedCommandProperty =
    BindableProperty.Create(nameof(VideoTappedCommand), typeof(IRelayCommand<VideoViewModel>), typeof(VideoView));

    public IRelayCommand<VideoViewModel> VideoTappedCommand
    {
        get => (IRelayCommand<VideoViewModel>)GetValue(VideoTappedCommandProperty);
        set => SetValue(VideoTappedCommandProperty, value);
    }

    public VideoView()
    {
        // Builds the controls declared in the XAML markup.
        InitializeComponent();
    }
}
