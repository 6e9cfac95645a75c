/*
 * Builds a data template whose factory makes a divider control with its own name scope and a
 * vertical margin of 5.
 */
namespace __XamlGeneratedCode__
{
    public partial class __TypeAD00CA276AE93BE6 : global::Microsoft.Maui.Controls.ResourceDictionary
    {
        global::Microsoft.Maui.Controls.DataTemplate CreateDividerTemplate()
        {
            // The local function is passed as the factory, so each use of the template creates a
            // fresh divider.
            return new global::Microsoft.Maui.Controls.DataTemplate(LoadDataTemplate);

            object LoadDataTemplate()
            {
                var divider = new global::Velvelin.Controls.DividerView();
                // Each divider gets a separate name scope, so names inside it stay apart from the
                // surrounding page.
                global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(divider, new global::Microsoft.Maui.Controls.Internals.NameScope());
                // Thickness(0, 5) gives 0 left and right and 5 above and below.
                divider.Margin = new global::Microsoft.Maui.Thickness(0, 5);
                return divider;
            }
        }
    }
}
