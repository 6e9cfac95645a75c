/*
 * Base list item data; subclasses here add link fields to these shared display properties.
 */
namespace Velvelin.ViewModels;

public class ListItemViewModel
{
    public string Text { get; set; }

    public bool IsFirst { get; set; }

    public bool IsLast { get; set; }

    /// <summary>
    /// Index is a string, not a number, unlike TotalAmountOfListItems.
    /// </summary>
    public string Index { get; set; }

    public int TotalAmountOfListItems { get; set; }
}
