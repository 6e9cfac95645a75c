// Stand-in for CommunityToolkit.Maui (not served here): the builder call that switches the toolkit on.
namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    /// <summary>
    /// Nothing needs registering for the stand-in, so the builder is handed back unchanged.
    /// </summary>
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
