// Stand-in for CommunityToolkit.Maui (not served here): LazyView, which builds its view only when
// asked to.
namespace CommunityToolkit.Maui.Views;

public class LazyView<TView> : ContentView where TView : View, new()
{
    public bool HasLazyViewLoaded { get; private set; }

    /// <summary>
    /// Creates the view the first time and makes it this view's content, so it takes this view's
    /// binding context. Later calls do nothing.
    /// </summary>
    public Task LoadViewAsync()
    {
        if (!HasLazyViewLoaded)
        {
            Content = new TView();
            HasLazyViewLoaded = true;
        }

        return Task.CompletedTask;
    }
}
