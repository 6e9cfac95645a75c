/*
 * Empty type with only a parameterless constructor and no properties, so an instance carries no
 * data.
 */
namespace Velvelin.ViewModels;

public class DividerItemViewModel
{
    public DividerItemViewModel()
    {
    }
}
