// Stand-in for CommunityToolkit.Maui (not served here): how the Android navigation bar draws its icons.
namespace CommunityToolkit.Maui.Core;

public enum NavigationBarStyle
{
    Default,
    LightContent,
    DarkContent
}
