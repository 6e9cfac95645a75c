// Stand-in for CommunityToolkit.Maui (not served here): ToObservableCollection.
using System.Collections.ObjectModel;

namespace CommunityToolkit.Maui.Core.Extensions;

public static class CollectionExtensions
{
    /// <summary>
    /// Copies the items, in order, into a new ObservableCollection.
    /// </summary>
    public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
    {
        ArgumentNullException.ThrowIfNull(source);
        return new ObservableCollection<T>(source);
    }
}
