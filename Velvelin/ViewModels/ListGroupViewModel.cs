/*
 * Generic list subclass; the parameterless constructor chains to the other one with an empty
 * array, so it starts empty.
 */
namespace Velvelin.ViewModels;

public class ListGroupViewModel<T> : List<T>
{
    public ListGroupViewModel() : this(Array.Empty<T>())
    {

    }

    public ListGroupViewModel(IEnumerable<T> items) : base(items)
    {

    }
}
