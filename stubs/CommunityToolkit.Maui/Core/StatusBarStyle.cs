// Stand-in for CommunityToolkit.Maui (not served here): how the status bar draws its icons.
namespace CommunityToolkit.Maui.Core;

public enum StatusBarStyle
{
    Default,
    LightContent,
    DarkContent
}
