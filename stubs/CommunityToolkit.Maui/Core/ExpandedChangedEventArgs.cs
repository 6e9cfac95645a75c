// Stand-in for CommunityToolkit.Maui (not served here): the event data of Expander.ExpandedChanged.
namespace CommunityToolkit.Maui.Core;

public class ExpandedChangedEventArgs : EventArgs
{
    public ExpandedChangedEventArgs(bool isExpanded)
    {
        IsExpanded = isExpanded;
    }

    /// <summary>
    /// The new value of Expander.IsExpanded.
    /// </summary>
    public bool IsExpanded { get; }
}
