/*
 * Builds the visual tree for one list item each time LoadDataTemplate runs: a rounded Border with
 * a red background, holding a stack with a tappable card above an external-link view, all bound to
 * a VmaItemViewModel. LoadDataTemplate first creates every object, then configures each one,
 * resolving every static resource through a service provider it assembles itself, whose parents
 * array stands in for the ancestor chain that does not exist yet. Typed bindings connect the
 * labels, the tap gesture and the link view to the item and its Details object, checking each step
 * of the path for null. Children are attached to their parents only after their own properties are
 * set, and the finished Border is returned.
 */
namespace __XamlGeneratedCode__ {
    using System;
    using System.Reflection;
    using System.Runtime.Versioning;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Controls.Xaml;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// XAML-generated class for resource dictionary Pages/Start/StartPageItemTemplates.xaml.
    /// </summary>
    public partial class __TypeAD00CA276AE93BE6: global::Microsoft.Maui.Controls.ResourceDictionary {
        private sealed partial class bh {
            
            /// <summary>
            /// Builds a complete new item view on each call and returns its root Border typed as
            /// object. The order is fixed: create every element, give them all one fresh name
            /// scope, configure the outer Border, wire the tap gesture, lay out the Grid and fill
            /// it child by child, then nest Grid, card, stack and link view from the inside out.
            /// Nothing built here is cached, so two calls never share elements. The only instance
            /// state read is the scope fields and parentValues, which every resource lookup copies
            /// rather than changes.
            /// </summary>
            internal object LoadDataTemplate() {
                // Snapshots the enclosing scopes held in the instance fields. Of these locals only
                // the first two are read later, where they close every scope list passed to the
                // resource resolvers, second before first, after the copies of the template's own
                // scope.
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_1 = this._scope0;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_2 = this._scope1;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_3 = this._scope2;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_4 = this._scope3;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_5 = this._scope4;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_6 = this._scope5;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_7 = this._scope6;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_8 = this._scope7;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_9 = this._scope8;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_10 = this._scope9;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_11 = this._scope10;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_12 = this._scope11;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_13 = this._scope12;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_14 = this._scope13;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_15 = this._scope14;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_16 = this._scope15;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_17 = this._scope16;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_18 = this._scope17;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_19 = this._scope18;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_20 = this._scope19;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_21 = this._scope20;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_22 = this._scope21;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_23 = this._scope22;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_24 = this._scope23;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_25 = this._scope24;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_26 = this._scope25;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_27 = this._scope26;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_28 = this._scope27;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_29 = this._scope28;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_30 = this._scope29;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_31 = this._scope30;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_32 = this._scope31;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_33 = this._scope32;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_34 = this._scope33;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_35 = this._scope34;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_36 = this._scope35;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_37 = this._scope36;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_38 = this._scope37;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_39 = this._scope38;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_40 = this._scope39;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_41 = this._scope40;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_42 = this._scope41;
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_43 = this._scope42;
                // Every element, markup extension and row or column definition is created here,
                // before any property is set. This lets the resource lookups below list ancestors
                // such as the Grid, the card or the outer Border in their parents arrays even
                // though none of those objects has been attached to its parent yet.
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension1_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Becomes the StrokeShape of the outer Border with a corner radius of 10, so the
                // red background is drawn with rounded corners.
                Microsoft.Maui.Controls.Shapes.RoundRectangle _RoundRectangle1 = new Microsoft.Maui.Controls.Shapes.RoundRectangle();
                // Binds the tap recognizer's Command to the item's ItemTappedCommand; the
                // extension after it binds CommandParameter to the item's Details.
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension1_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension2_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                // Attached to the FocusableBorder card rather than to the outer Border, so a tap
                // on the link view, which is the card's sibling inside the stack, lies outside the
                // element this recognizer covers.
                Microsoft.Maui.Controls.TapGestureRecognizer _TapGestureRecognizer1 = new Microsoft.Maui.Controls.TapGestureRecognizer();
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension3_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                // Two columns: a star column and a fixed 25-unit column. With a Grid 300 units
                // wide and the column spacing of 16 set further down, the star column receives 300
                // - 25 - 16 = 259 units, while the chevron label occupies the 25-unit column.
                Microsoft.Maui.Controls.ColumnDefinition _ColumnDefinition1 = new Microsoft.Maui.Controls.ColumnDefinition();
                Microsoft.Maui.Controls.ColumnDefinition _ColumnDefinition2 = new Microsoft.Maui.Controls.ColumnDefinition();
                // Five rows, indexed 0 to 4 in the order they are added: a 60-unit row for the
                // warning image, two Auto rows sized to the headline and the date, a star row for
                // the preamble and chevron that takes whatever height remains, and a 21-unit row
                // whose bottom edge carries the divider line.
                Microsoft.Maui.Controls.RowDefinition _RowDefinition1 = new Microsoft.Maui.Controls.RowDefinition();
                Microsoft.Maui.Controls.RowDefinition _RowDefinition2 = new Microsoft.Maui.Controls.RowDefinition();
                Microsoft.Maui.Controls.RowDefinition _RowDefinition3 = new Microsoft.Maui.Controls.RowDefinition();
                Microsoft.Maui.Controls.RowDefinition _RowDefinition4 = new Microsoft.Maui.Controls.RowDefinition();
                Microsoft.Maui.Controls.RowDefinition _RowDefinition5 = new Microsoft.Maui.Controls.RowDefinition();
                // Holds the lookup of the White resource that becomes the image's tint colour.
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension2_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Recolours the warning image with the resolved White tint once the behaviour has
                // been added to the image's Behaviors collection.
                CommunityToolkit.Maui.Behaviors.IconTintColorBehavior _IconTintColorBehavior1_Property_Value = new CommunityToolkit.Maui.Behaviors.IconTintColorBehavior();
                Microsoft.Maui.Controls.Image _Image1 = new Microsoft.Maui.Controls.Image();
                // The SmallHeadline style lookup for the headline label; the extension after it
                // looks up the UpperCaseConverter applied to the same label's text binding.
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension3_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension4_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Binds the headline label's Text to Details.Headline through the converter
                // resolved by the preceding extension.
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension4_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension5_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Headline label in row 1, spanning both columns, centred and coloured white.
                Microsoft.Maui.Controls.Label _Label1 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension6_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension7_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension5_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension8_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Publication date label in row 2, spanning both columns, with 6 units of top
                // padding.
                Microsoft.Maui.Controls.Label _Label2 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension9_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension6_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension10_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Preamble label in row 3, column 0, limited to three lines with tail truncation.
                Microsoft.Maui.Controls.Label _Label3 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension11_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // Chevron label in row 3, column 1, taken out of the accessibility tree.
                Microsoft.Maui.Controls.Label _Label4 = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension _StaticResourceExtension12_Property_Value = new Microsoft.Maui.Controls.Xaml.StaticResourceExtension();
                // One-unit-high white line pinned to the bottom of row 4 across both columns.
                Microsoft.Maui.Controls.BoxView _BoxView1 = new Microsoft.Maui.Controls.BoxView();
                // Lays out the image, the four labels and the divider; it becomes the
                // FocusableBorder's content only after all six children have been added.
                Microsoft.Maui.Controls.Grid _Grid1 = new Microsoft.Maui.Controls.Grid();
                // Card element that carries the tap recognizer and contains the Grid; it becomes
                // the first child of the stack.
                Velvelin.Controls.FocusableBorder _FocusableBorder1 = new Velvelin.Controls.FocusableBorder();
                // Bindings for the link view: Title from Details.SenderName, WebUrl from
                // Details.Web, and LinkTappedCommand from the item's own LinkTappedCommand.
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension7_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension8_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                Microsoft.Maui.Controls.Xaml.BindingExtension _BindingExtension9_Property_Value = new Microsoft.Maui.Controls.Xaml.BindingExtension();
                // Second child of the stack, below the card, with a 15-unit top margin; its link
                // colour is set to white directly instead of through a resource lookup.
                Velvelin.Controls.ExternalLinkView _ExternalLinkView1 = new Velvelin.Controls.ExternalLinkView();
                // Stacks the card and the link view and becomes the outer Border's content as the
                // very last assembly step.
                Microsoft.Maui.Controls.StackLayout _StackLayout1 = new Microsoft.Maui.Controls.StackLayout();
                // Root of the item view and the value returned. It is the outermost template
                // object in every parents array below and owns the name scope created next.
                Microsoft.Maui.Controls.Border _Border1 = new Microsoft.Maui.Controls.Border();
                // A new scope per call keeps names registered by one item view apart from those of
                // every other item built from this template.
                Microsoft.Maui.Controls.Internals.NameScope nameScopeExtension_44 = new Microsoft.Maui.Controls.Internals.NameScope();
                // Attaches the scope to the root; each of the twelve other elements then gets it
                // as its transient scope, so name lookups made while the tree is still
                // disconnected find this instance's scope. The root's padding follows: 20 left and
                // right, 16 at the top and 36 at the bottom, leaving extra space under the link
                // view.
                Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(((Microsoft.Maui.Controls.BindableObject)(_Border1)), nameScopeExtension_44);
                ((Microsoft.Maui.Controls.Element)(_RoundRectangle1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_StackLayout1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_FocusableBorder1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_TapGestureRecognizer1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_Grid1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_Image1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_Label1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_Label2)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_Label3)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_Label4)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_BoxView1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.Element)(_ExternalLinkView1)).transientNamescope = nameScopeExtension_44;
                ((Microsoft.Maui.Controls.BindableObject)(_Border1)).SetValue(Microsoft.Maui.Controls.Border.PaddingProperty, new Microsoft.Maui.Thickness(20, 16, 20, 36));
                // Resolves the root's background colour from the Red resource. Every static
                // resource in this method follows the same steps: set the key, build a service
                // provider holding value-target, reference, type-resolver and position services,
                // call ProvideValue, and store the result on the target property.
                _StaticResourceExtension1_Property_Value.Key = "Red";
                // valueProvider is the extension whose ProvideValue is called once all services
                // are registered.
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider = _StaticResourceExtension1_Property_Value;
                // A new provider for each lookup, because the value-target service it carries
                // describes one specific target object and property.
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_0 = serviceProvider;
                // Services are keyed by interface type; the extension asks the provider for
                // IProvideValueTarget to learn its target and the objects around it.
                System.Type service_type_1 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                // Builds the ancestor list for the lookup: one slot in front for the Border, then
                // parentValues copied after it. With parentValues of length 3, the array has 4
                // entries, the Border at index 0 and the copied entries at indices 1 to 3.
                var parentValuesArray_1 = new object[parentValues.Length + 1];
                System.Array.Copy(parentValues, 0, parentValuesArray_1, 1, parentValues.Length);
                // Index 0 holds the nearest object, here the Border receiving the colour; the
                // entries run outward from there.
                parentValuesArray_1[0] = _Border1;
                // Names BackgroundColor as the target property and supplies the scopes, innermost
                // first: the template scope twice, then the two outer scopes. Throughout this
                // method the template scope appears one more time than the number of template
                // objects placed at the front of the parents array, here two copies for one
                // object.
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_1 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_1, Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_1 = service_1;
                // The same SimpleValueTargetProvider instance is registered as both
                // IProvideValueTarget and IReferenceProvider, so target details and name
                // references come from one object configured with the same parents and scopes.
                service_provider_0.Add(service_type_1, service_1);
                serviceProvider.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_1);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_2 = serviceProvider;
                // The type resolver maps six prefixes: the unprefixed default, x, toolkit,
                // controls, page and viewModels, so a prefixed type name met during resolution can
                // be turned into a type. The same six mappings are rebuilt for every lookup in
                // this method.
                System.Type service_type_3 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_3 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_3.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_3.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_3.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_3.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_3.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_3.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                // Types under the clr-namespace prefixes are resolved against the assembly
                // containing this template class.
                service_provider_2.Add(service_type_3, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_3, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                // Records where this lookup sits in the markup, so an error raised by the
                // extension can point back to its source position.
                serviceProvider.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(13, 13)));
                // Performs the lookup. StaticResourceExtension searches the resources reachable
                // from the parents array, then the application's resources, and throws if the key
                // is found in neither. The lines that follow store the colour in BackgroundColor,
                // set StrokeThickness to 0 so no outline is drawn, give the RoundRectangle a
                // corner radius of 10 and install it as the StrokeShape.
                object _valueString1 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider)).ProvideValue(serviceProvider);
                ((Microsoft.Maui.Controls.BindableObject)(_Border1)).SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, _valueString1 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Graphics.Color)) ? _valueString1 : _valueString1);
                ((Microsoft.Maui.Controls.BindableObject)(_Border1)).SetValue(Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 0d);
                ((Microsoft.Maui.Controls.BindableObject)(_RoundRectangle1)).SetValue(Microsoft.Maui.Controls.Shapes.RoundRectangle.CornerRadiusProperty, new Microsoft.Maui.CornerRadius(10));
                ((Microsoft.Maui.Controls.BindableObject)(_Border1)).SetValue(Microsoft.Maui.Controls.Border.StrokeShapeProperty, _RoundRectangle1);
                // Path records the property name, while the TypedBinding below does the actual
                // reading and writing through compiled delegates.
                _BindingExtension1_Property_Value.Path = "ItemTappedCommand";
                // Typed from VmaItemViewModel to an IAsyncRelayCommand taking a
                // VmaDetailsViewModel. The single handler pair names the item and its
                // ItemTappedCommand property, so a change notification for that property on the
                // item refreshes the bound command.
                _BindingExtension1_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::Velvelin.ViewModels.VmaDetailsViewModel>>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "ItemTappedCommand")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // Reads the command only when TryGetNullableSource reports a source;
                            // the extra as-cast turns a source of any other type into a null
                            // command while still reporting success.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return (((nullableSource as global::Velvelin.ViewModels.VmaItemViewModel) == null ? (global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::Velvelin.ViewModels.VmaDetailsViewModel>)null : ((global::Velvelin.ViewModels.VmaItemViewModel)nullableSource).ItemTappedCommand), true);
                            // When no source is reported, the getter returns a default value with
                            // false, signalling that nothing was read.
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::Velvelin.ViewModels.VmaDetailsViewModel> value) => {
                            // Writes a pushed-back value into ItemTappedCommand; a null or
                            // differently typed source is ignored without error.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                nullableSource.ItemTappedCommand = value;
                                return;
                            }
                        }
            );
                // Turns the configured extension into the BindingBase set on the recognizer's
                // Command. Null is passed as the service provider, so no markup services are
                // available to this call.
                Microsoft.Maui.Controls.BindingBase bindingBase_1 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension1_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_TapGestureRecognizer1)).SetBinding(Microsoft.Maui.Controls.TapGestureRecognizer.CommandProperty, bindingBase_1);
                // Binds CommandParameter to Details, so the command above receives the item's
                // VmaDetailsViewModel as its argument when the card is tapped.
                _BindingExtension2_Property_Value.Path = "Details";
                // The handler pair watches Details on the item, keeping the parameter current when
                // the item replaces its details object.
                _BindingExtension2_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, global::Velvelin.ViewModels.VmaDetailsViewModel>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "Details")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // Same guard as the command getter: a source of another type yields a
                            // null VmaDetailsViewModel with success reported.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return (((nullableSource as global::Velvelin.ViewModels.VmaItemViewModel) == null ? (global::Velvelin.ViewModels.VmaDetailsViewModel)null : ((global::Velvelin.ViewModels.VmaItemViewModel)nullableSource).Details), true);
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, global::Velvelin.ViewModels.VmaDetailsViewModel value) => {
                            // Assigns a pushed-back value to Details; nothing happens when the
                            // source is null or not a VmaItemViewModel.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                nullableSource.Details = value;
                                return;
                            }
                        }
            );
                // After the parameter binding is set, the recognizer is added to the card's
                // GestureRecognizers, the Grid gets a column spacing of 16, and the Grid is placed
                // in the accessibility tree so it can carry the description bound next.
                Microsoft.Maui.Controls.BindingBase bindingBase_2 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension2_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_TapGestureRecognizer1)).SetBinding(Microsoft.Maui.Controls.TapGestureRecognizer.CommandParameterProperty, bindingBase_2);
                ((Microsoft.Maui.Controls.View)(_FocusableBorder1)).GestureRecognizers.Add(_TapGestureRecognizer1);
                ((Microsoft.Maui.Controls.BindableObject)(_Grid1)).SetValue(Microsoft.Maui.Controls.Grid.ColumnSpacingProperty, 16d);
                ((Microsoft.Maui.Controls.BindableObject)(_Grid1)).SetValue(Microsoft.Maui.Controls.AutomationProperties.IsInAccessibleTreeProperty, true);
                // Details.HelpText becomes the Grid's semantic description, giving assistive
                // technology text for the card as a whole.
                _BindingExtension3_Property_Value.Path = "Details.HelpText";
                // Two handler pairs cover both path steps: one watches Details on the item, the
                // other watches HelpText on the current Details, reached with ?. so a null Details
                // yields null instead of throwing. The setter is null, so this binding only reads.
                _BindingExtension3_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, string>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "Details"),
                                        new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => vmaitemviewmodel?.Details,
                                "HelpText")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // Walks the path one step at a time. Whenever the inner
                            // TryGetNullableSource on Details reports no source, or Details is not
                            // a VmaDetailsViewModel, the result is a null string, while the outer
                            // success flag stays true.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return ((nullableSource is global::Velvelin.ViewModels.VmaItemViewModel sourcePart_1 && TryGetNullableSource(sourcePart_1.Details, out var nullableSource0)) ? (((nullableSource0 as global::Velvelin.ViewModels.VmaDetailsViewModel) == null ? (string)null : ((global::Velvelin.ViewModels.VmaDetailsViewModel)nullableSource0).HelpText)) : default, true);
                            // Only a failed outer guard reports false.
                            return (default, false);
                        }
                        , setter: null
            );
                // Applied to SemanticProperties.Description. The columns and rows are then added
                // in order, which fixes their indices, and the warning image is placed in row 0
                // across both columns, loaded from the file source named warning, 30 units high
                // and vertically centred within its 60-unit row.
                Microsoft.Maui.Controls.BindingBase bindingBase_3 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension3_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_Grid1)).SetBinding(Microsoft.Maui.Controls.SemanticProperties.DescriptionProperty, bindingBase_3);
                ((Microsoft.Maui.Controls.BindableObject)(_ColumnDefinition1)).SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, Microsoft.Maui.GridLength.Star);
                ((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.ColumnDefinition>)((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.ColumnDefinition>)((Microsoft.Maui.Controls.BindableObject)(_Grid1)).GetValue(Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty))).Add(_ColumnDefinition1);
                ((Microsoft.Maui.Controls.BindableObject)(_ColumnDefinition2)).SetValue(Microsoft.Maui.Controls.ColumnDefinition.WidthProperty, new Microsoft.Maui.GridLength(25));
                ((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.ColumnDefinition>)((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.ColumnDefinition>)((Microsoft.Maui.Controls.BindableObject)(_Grid1)).GetValue(Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty))).Add(_ColumnDefinition2);
                ((Microsoft.Maui.Controls.BindableObject)(_RowDefinition1)).SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, new Microsoft.Maui.GridLength(60));
                ((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.BindableObject)(_Grid1)).GetValue(Microsoft.Maui.Controls.Grid.RowDefinitionsProperty))).Add(_RowDefinition1);
                ((Microsoft.Maui.Controls.BindableObject)(_RowDefinition2)).SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, Microsoft.Maui.GridLength.Auto);
                ((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.BindableObject)(_Grid1)).GetValue(Microsoft.Maui.Controls.Grid.RowDefinitionsProperty))).Add(_RowDefinition2);
                ((Microsoft.Maui.Controls.BindableObject)(_RowDefinition3)).SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, Microsoft.Maui.GridLength.Auto);
                ((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.BindableObject)(_Grid1)).GetValue(Microsoft.Maui.Controls.Grid.RowDefinitionsProperty))).Add(_RowDefinition3);
                ((Microsoft.Maui.Controls.BindableObject)(_RowDefinition4)).SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, Microsoft.Maui.GridLength.Star);
                ((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.BindableObject)(_Grid1)).GetValue(Microsoft.Maui.Controls.Grid.RowDefinitionsProperty))).Add(_RowDefinition4);
                ((Microsoft.Maui.Controls.BindableObject)(_RowDefinition5)).SetValue(Microsoft.Maui.Controls.RowDefinition.HeightProperty, new Microsoft.Maui.GridLength(21));
                ((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.DefinitionCollection<Microsoft.Maui.Controls.RowDefinition>)((Microsoft.Maui.Controls.BindableObject)(_Grid1)).GetValue(Microsoft.Maui.Controls.Grid.RowDefinitionsProperty))).Add(_RowDefinition5);
                ((Microsoft.Maui.Controls.BindableObject)(_Image1)).SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                ((Microsoft.Maui.Controls.BindableObject)(_Image1)).SetValue(Microsoft.Maui.Controls.Grid.ColumnSpanProperty, 2);
                ((Microsoft.Maui.Controls.BindableObject)(_Image1)).SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 0);
                ((Microsoft.Maui.Controls.BindableObject)(_Image1)).SetValue(Microsoft.Maui.Controls.Image.SourceProperty, Microsoft.Maui.Controls.ImageSource.FromFile("warning"));
                ((Microsoft.Maui.Controls.BindableObject)(_Image1)).SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 30d);
                ((Microsoft.Maui.Controls.BindableObject)(_Image1)).SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Center);
                // Resolves the White tint for the icon behaviour. At this point the behaviour is
                // not yet in the image's Behaviors and the image is not yet in the Grid, so the
                // ancestry exists only in the parents array built next.
                _StaticResourceExtension2_Property_Value.Key = "White";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_4 = _StaticResourceExtension2_Property_Value;
                // A separate provider again, since this lookup has a different target object and
                // property.
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_4 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_5 = serviceProvider_4;
                System.Type service_type_6 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                // Six template objects go in front, innermost first: behaviour, image, Grid, card,
                // stack, root Border. With parentValues of length 3 the array has 9 entries, and
                // the copied entries occupy indices 6 to 8.
                var parentValuesArray_4 = new object[parentValues.Length + 6];
                System.Array.Copy(parentValues, 0, parentValuesArray_4, 6, parentValues.Length);
                // The behaviour is listed as the nearest object even though it is a bindable
                // object rather than an element of the tree.
                parentValuesArray_4[0] = _IconTintColorBehavior1_Property_Value;
                parentValuesArray_4[1] = _Image1;
                parentValuesArray_4[2] = _Grid1;
                parentValuesArray_4[3] = _FocusableBorder1;
                parentValuesArray_4[4] = _StackLayout1;
                parentValuesArray_4[5] = _Border1;
                // Targets the behaviour's TintColor bindable property. The scope list holds seven
                // copies of the template scope, one more than the six template objects in front,
                // followed by the two outer scopes.
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_4 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_4, CommunityToolkit.Maui.Behaviors.IconTintColorBehavior.TintColorProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_4 = service_4;
                service_provider_5.Add(service_type_6, service_4);
                serviceProvider_4.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_4);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_7 = serviceProvider_4;
                System.Type service_type_8 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_8 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_8.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_8.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_8.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_8.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_8.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_8.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_7.Add(service_type_8, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_8, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                // Source position of the tint lookup, used for error reporting as with the
                // background colour.
                serviceProvider_4.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(53, 64)));
                // The resolved colour is stored in TintColor, the behaviour is added to the
                // image's Behaviors, and the image becomes the Grid's first child. The headline
                // label is then placed in column 0, spanning both columns, in row 1.
                object _valueString2 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_4)).ProvideValue(serviceProvider_4);
                ((Microsoft.Maui.Controls.BindableObject)(_IconTintColorBehavior1_Property_Value)).SetValue(CommunityToolkit.Maui.Behaviors.IconTintColorBehavior.TintColorProperty, _valueString2 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Graphics.Color)) ? _valueString2 : _valueString2);
                ((System.Collections.Generic.ICollection<Microsoft.Maui.Controls.Behavior>)((Microsoft.Maui.Controls.BindableObject)(_Image1)).GetValue(Microsoft.Maui.Controls.VisualElement.BehaviorsProperty)).Add(_IconTintColorBehavior1_Property_Value);
                ((Microsoft.Maui.Controls.Layout)(_Grid1)).Children.Add(_Image1);
                ((Microsoft.Maui.Controls.BindableObject)(_Label1)).SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                ((Microsoft.Maui.Controls.BindableObject)(_Label1)).SetValue(Microsoft.Maui.Controls.Grid.ColumnSpanProperty, 2);
                ((Microsoft.Maui.Controls.BindableObject)(_Label1)).SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 1);
                // Resolves the SmallHeadline style for the headline label, with a chain running
                // from the label up to the root Border.
                _StaticResourceExtension3_Property_Value.Key = "SmallHeadline";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_7 = _StaticResourceExtension3_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_7 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_8 = serviceProvider_7;
                System.Type service_type_9 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                // Five template objects in front: label, Grid, card, stack, root. With
                // parentValues of length 3 the array has 8 entries.
                var parentValuesArray_7 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_7, 5, parentValues.Length);
                // The headline label is listed first although it is added to the Grid only after
                // its text colour has been resolved further down.
                parentValuesArray_7[0] = _Label1;
                parentValuesArray_7[1] = _Grid1;
                parentValuesArray_7[2] = _FocusableBorder1;
                parentValuesArray_7[3] = _StackLayout1;
                parentValuesArray_7[4] = _Border1;
                // Targets the Style property; the template scope appears six times, one more than
                // the five objects in front.
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_7 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_7, Microsoft.Maui.Controls.VisualElement.StyleProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_7 = service_7;
                service_provider_8.Add(service_type_9, service_7);
                serviceProvider_7.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_7);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_10 = serviceProvider_7;
                System.Type service_type_11 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_11 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_11.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_11.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_11.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_11.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_11.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_11.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_10.Add(service_type_11, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_11, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_7.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(61, 29)));
                // The resolved value is stored in the headline label's Style property.
                object _valueString3 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_7)).ProvideValue(serviceProvider_7);
                ((Microsoft.Maui.Controls.BindableObject)(_Label1)).SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, _valueString3 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Controls.Style)) ? _valueString3 : _valueString3);
                // Resolves UpperCaseConverter for the headline binding. This lookup fills a
                // property of a markup extension rather than of an element, so the binding
                // extension itself heads the parents array.
                _StaticResourceExtension4_Property_Value.Key = "UpperCaseConverter";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_10 = _StaticResourceExtension4_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_10 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_11 = serviceProvider_10;
                System.Type service_type_12 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                // Six entries in front: the binding extension, then the label and its four
                // ancestors. With parentValues of length 3 the array has 9 entries.
                var parentValuesArray_10 = new object[parentValues.Length + 6];
                System.Array.Copy(parentValues, 0, parentValuesArray_10, 6, parentValues.Length);
                // The binding extension sits at index 0 because the Converter property being
                // filled belongs to it.
                parentValuesArray_10[0] = _BindingExtension4_Property_Value;
                parentValuesArray_10[1] = _Label1;
                parentValuesArray_10[2] = _Grid1;
                parentValuesArray_10[3] = _FocusableBorder1;
                parentValuesArray_10[4] = _StackLayout1;
                parentValuesArray_10[5] = _Border1;
                // Converter is a plain property of BindingExtension, not a bindable property, so
                // the target is described by the PropertyInfo fetched through GetRuntimeProperty.
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_10 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_10, typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"), new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_10 = service_10;
                service_provider_11.Add(service_type_12, service_10);
                serviceProvider_10.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_10);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_13 = serviceProvider_10;
                System.Type service_type_14 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_14 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_14.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_14.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_14.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_14.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_14.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_14.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_13.Add(service_type_14, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_14, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_10.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(62, 29)));
                object _valueString4 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_10)).ProvideValue(serviceProvider_10);
                // The cast throws InvalidCastException if the resource under this key is not an
                // IValueConverter. Converter has to be set before ProvideValue further down, where
                // the extension's settings are carried into the binding it returns.
                _BindingExtension4_Property_Value.Converter = ((Microsoft.Maui.Controls.IValueConverter)(_valueString4));
                _BindingExtension4_Property_Value.Path = "Details.Headline";
                // Handler pairs watch Details on the item and Headline on the current Details, so
                // the label refreshes when either the details object or its headline changes.
                _BindingExtension4_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, string>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "Details"),
                                        new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => vmaitemviewmodel?.Details,
                                "Headline")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // Returns the headline with success when the chain is complete; when
                            // the details step reports no source or is not a VmaDetailsViewModel,
                            // it returns a null string, still with success.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return ((nullableSource is global::Velvelin.ViewModels.VmaItemViewModel sourcePart_13 && TryGetNullableSource(sourcePart_13.Details, out var nullableSource0)) ? (((nullableSource0 as global::Velvelin.ViewModels.VmaDetailsViewModel) == null ? (string)null : ((global::Velvelin.ViewModels.VmaDetailsViewModel)nullableSource0).Headline)) : default, true);
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, string value) => {
                            // Writes a pushed-back headline only when both the item and its
                            // Details are present; each level returns as soon as its check decides
                            // the outcome.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                // Details is read once into a local, so the null check and the
                                // write use the same object.
                                var nullableSource0 = nullableSource.Details;
                                if (nullableSource0 != null) {
                                    nullableSource0.Headline = value;
                                    return;
                                }
                                // Reached when Details is null; the value is dropped.
                                return;
                            }
                        }
            );
                // Bound to the label's Text, so the displayed headline is what the converter
                // returns for Details.Headline.
                Microsoft.Maui.Controls.BindingBase bindingBase_5 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension4_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_Label1)).SetBinding(Microsoft.Maui.Controls.Label.TextProperty, bindingBase_5);
                // Resolves White as the headline's text colour, using the same five-object chain
                // as its style lookup.
                _StaticResourceExtension5_Property_Value.Key = "White";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_13 = _StaticResourceExtension5_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_13 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_14 = serviceProvider_13;
                System.Type service_type_15 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_13 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_13, 5, parentValues.Length);
                parentValuesArray_13[0] = _Label1;
                parentValuesArray_13[1] = _Grid1;
                parentValuesArray_13[2] = _FocusableBorder1;
                parentValuesArray_13[3] = _StackLayout1;
                parentValuesArray_13[4] = _Border1;
                // Targets TextColor; the scope list matches the one used for the style lookup.
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_13 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_13, Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_13 = service_13;
                service_provider_14.Add(service_type_15, service_13);
                serviceProvider_13.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_13);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_16 = serviceProvider_13;
                System.Type service_type_17 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_17 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_17.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_17.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_17.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_17.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_17.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_17.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_16.Add(service_type_17, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_17, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_13.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(63, 29)));
                // After the colour is stored, the headline is centred horizontally and added as
                // the Grid's second child, and the date label is placed in row 2 across both
                // columns.
                object _valueString5 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_13)).ProvideValue(serviceProvider_13);
                ((Microsoft.Maui.Controls.BindableObject)(_Label1)).SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, _valueString5 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Graphics.Color)) ? _valueString5 : _valueString5);
                ((Microsoft.Maui.Controls.BindableObject)(_Label1)).SetValue(Microsoft.Maui.Controls.Label.HorizontalTextAlignmentProperty, Microsoft.Maui.TextAlignment.Center);
                ((Microsoft.Maui.Controls.Layout)(_Grid1)).Children.Add(_Label1);
                ((Microsoft.Maui.Controls.BindableObject)(_Label2)).SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                ((Microsoft.Maui.Controls.BindableObject)(_Label2)).SetValue(Microsoft.Maui.Controls.Grid.ColumnSpanProperty, 2);
                ((Microsoft.Maui.Controls.BindableObject)(_Label2)).SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 2);
                // Resolves the FormattedDate style for the date label.
                _StaticResourceExtension6_Property_Value.Key = "FormattedDate";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_16 = _StaticResourceExtension6_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_16 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_17 = serviceProvider_16;
                System.Type service_type_18 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_16 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_16, 5, parentValues.Length);
                parentValuesArray_16[0] = _Label2;
                parentValuesArray_16[1] = _Grid1;
                parentValuesArray_16[2] = _FocusableBorder1;
                parentValuesArray_16[3] = _StackLayout1;
                parentValuesArray_16[4] = _Border1;
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_16 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_16, Microsoft.Maui.Controls.VisualElement.StyleProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_16 = service_16;
                service_provider_17.Add(service_type_18, service_16);
                serviceProvider_16.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_16);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_19 = serviceProvider_16;
                System.Type service_type_20 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_20 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_20.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_20.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_20.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_20.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_20.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_20.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_19.Add(service_type_20, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_20, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_16.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(70, 29)));
                object _valueString6 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_16)).ProvideValue(serviceProvider_16);
                ((Microsoft.Maui.Controls.BindableObject)(_Label2)).SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, _valueString6 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Controls.Style)) ? _valueString6 : _valueString6);
                // Resolves FirstLetterUpperCaseDateConverter, applied to the DateTime value bound
                // below; as with the headline converter, the binding extension heads the parents
                // array.
                _StaticResourceExtension7_Property_Value.Key = "FirstLetterUpperCaseDateConverter";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_19 = _StaticResourceExtension7_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_19 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_20 = serviceProvider_19;
                System.Type service_type_21 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_19 = new object[parentValues.Length + 6];
                System.Array.Copy(parentValues, 0, parentValuesArray_19, 6, parentValues.Length);
                // BindingExtension5 at index 0, then the date label and its four ancestors.
                parentValuesArray_19[0] = _BindingExtension5_Property_Value;
                parentValuesArray_19[1] = _Label2;
                parentValuesArray_19[2] = _Grid1;
                parentValuesArray_19[3] = _FocusableBorder1;
                parentValuesArray_19[4] = _StackLayout1;
                parentValuesArray_19[5] = _Border1;
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_19 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_19, typeof(global::Microsoft.Maui.Controls.Xaml.BindingExtension).GetRuntimeProperty("Converter"), new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_19 = service_19;
                service_provider_20.Add(service_type_21, service_19);
                serviceProvider_19.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_19);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_22 = serviceProvider_19;
                System.Type service_type_23 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_23 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_23.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_23.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_23.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_23.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_23.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_23.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_22.Add(service_type_23, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_23, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_19.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(71, 29)));
                object _valueString7 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_19)).ProvideValue(serviceProvider_19);
                // Assigned before ProvideValue for the same reason as the headline converter; the
                // cast fails if the resource is not an IValueConverter.
                _BindingExtension5_Property_Value.Converter = ((Microsoft.Maui.Controls.IValueConverter)(_valueString7));
                _BindingExtension5_Property_Value.Path = "Details.Published";
                // Typed to DateTime, a value type, so the null cases below produce DateTime's
                // default value rather than null.
                _BindingExtension5_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, global::System.DateTime>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "Details"),
                                        new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => vmaitemviewmodel?.Details,
                                "Published")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // When the details step yields no VmaDetailsViewModel, the getter
                            // returns default(DateTime) with success true, so a default date is
                            // read rather than nothing.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return ((nullableSource is global::Velvelin.ViewModels.VmaItemViewModel sourcePart_25 && TryGetNullableSource(sourcePart_25.Details, out var nullableSource0)) ? (((nullableSource0 as global::Velvelin.ViewModels.VmaDetailsViewModel) == null ? default(global::System.DateTime) : ((global::Velvelin.ViewModels.VmaDetailsViewModel)nullableSource0).Published)) : default, true);
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, global::System.DateTime value) => {
                            // Writes a pushed-back date into Published only when the item and its
                            // Details are both present.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                var nullableSource0 = nullableSource.Details;
                                if (nullableSource0 != null) {
                                    nullableSource0.Published = value;
                                    return;
                                }
                                // Reached when Details is null; the date is dropped.
                                return;
                            }
                        }
            );
                // Bound to the date label's Text through the converter.
                Microsoft.Maui.Controls.BindingBase bindingBase_7 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension5_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_Label2)).SetBinding(Microsoft.Maui.Controls.Label.TextProperty, bindingBase_7);
                // White text colour for the date label.
                _StaticResourceExtension8_Property_Value.Key = "White";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_22 = _StaticResourceExtension8_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_22 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_23 = serviceProvider_22;
                System.Type service_type_24 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_22 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_22, 5, parentValues.Length);
                parentValuesArray_22[0] = _Label2;
                parentValuesArray_22[1] = _Grid1;
                parentValuesArray_22[2] = _FocusableBorder1;
                parentValuesArray_22[3] = _StackLayout1;
                parentValuesArray_22[4] = _Border1;
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_22 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_22, Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_22 = service_22;
                service_provider_23.Add(service_type_24, service_22);
                serviceProvider_22.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_22);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_25 = serviceProvider_22;
                System.Type service_type_26 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_26 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_26.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_26.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_26.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_26.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_26.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_26.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_25.Add(service_type_26, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_26, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_22.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(72, 29)));
                // After the colour is stored, the date label gets 6 units of top padding and is
                // added to the Grid; the preamble label is then placed in row 3, column 0, leaving
                // column 1 free for the chevron.
                object _valueString8 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_22)).ProvideValue(serviceProvider_22);
                ((Microsoft.Maui.Controls.BindableObject)(_Label2)).SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, _valueString8 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Graphics.Color)) ? _valueString8 : _valueString8);
                ((Microsoft.Maui.Controls.BindableObject)(_Label2)).SetValue(Microsoft.Maui.Controls.Label.PaddingProperty, new Microsoft.Maui.Thickness(0, 6, 0, 0));
                ((Microsoft.Maui.Controls.Layout)(_Grid1)).Children.Add(_Label2);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 3);
                // Resolves the Preamble style for the preamble label.
                _StaticResourceExtension9_Property_Value.Key = "Preamble";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_25 = _StaticResourceExtension9_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_25 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_26 = serviceProvider_25;
                System.Type service_type_27 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_25 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_25, 5, parentValues.Length);
                parentValuesArray_25[0] = _Label3;
                parentValuesArray_25[1] = _Grid1;
                parentValuesArray_25[2] = _FocusableBorder1;
                parentValuesArray_25[3] = _StackLayout1;
                parentValuesArray_25[4] = _Border1;
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_25 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_25, Microsoft.Maui.Controls.VisualElement.StyleProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_25 = service_25;
                service_provider_26.Add(service_type_27, service_25);
                serviceProvider_25.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_25);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_28 = serviceProvider_25;
                System.Type service_type_29 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_29 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_29.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_29.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_29.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_29.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_29.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_29.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_28.Add(service_type_29, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_29, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_25.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(78, 29)));
                object _valueString9 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_25)).ProvideValue(serviceProvider_25);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, _valueString9 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Controls.Style)) ? _valueString9 : _valueString9);
                // Preamble text from the details object, with both path steps watched like the
                // other Details bindings.
                _BindingExtension6_Property_Value.Path = "Details.Preamble";
                _BindingExtension6_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, string>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "Details"),
                                        new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => vmaitemviewmodel?.Details,
                                "Preamble")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // A null or mismatched Details yields a null preamble with success
                            // reported.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return ((nullableSource is global::Velvelin.ViewModels.VmaItemViewModel sourcePart_31 && TryGetNullableSource(sourcePart_31.Details, out var nullableSource0)) ? (((nullableSource0 as global::Velvelin.ViewModels.VmaDetailsViewModel) == null ? (string)null : ((global::Velvelin.ViewModels.VmaDetailsViewModel)nullableSource0).Preamble)) : default, true);
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, string value) => {
                            // Uses the same two-level null checks as the headline setter.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                var nullableSource0 = nullableSource.Details;
                                if (nullableSource0 != null) {
                                    nullableSource0.Preamble = value;
                                    return;
                                }
                                // Reached when Details is null; the preamble is dropped.
                                return;
                            }
                        }
            );
                // Bound to the preamble label's Text.
                Microsoft.Maui.Controls.BindingBase bindingBase_9 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension6_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetBinding(Microsoft.Maui.Controls.Label.TextProperty, bindingBase_9);
                // White text colour for the preamble label.
                _StaticResourceExtension10_Property_Value.Key = "White";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_28 = _StaticResourceExtension10_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_28 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_29 = serviceProvider_28;
                System.Type service_type_30 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_28 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_28, 5, parentValues.Length);
                parentValuesArray_28[0] = _Label3;
                parentValuesArray_28[1] = _Grid1;
                parentValuesArray_28[2] = _FocusableBorder1;
                parentValuesArray_28[3] = _StackLayout1;
                parentValuesArray_28[4] = _Border1;
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_28 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_28, Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_28 = service_28;
                service_provider_29.Add(service_type_30, service_28);
                serviceProvider_28.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_28);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_30 = serviceProvider_28;
                System.Type service_type_31 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_31 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_31.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_31.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_31.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_31.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_31.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_31.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_30.Add(service_type_31, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_31, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_28.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(80, 29)));
                // After the colour, the label uses a fixed font family, shows at most three lines,
                // truncates the end of longer text, is centred vertically in the star row and is
                // added to the Grid. The chevron label is then placed in row 3, column 1, at font
                // size 48, with a fixed glyph as its text.
                object _valueString10 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_28)).ProvideValue(serviceProvider_28);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, _valueString10 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Graphics.Color)) ? _valueString10 : _valueString10);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.Label.FontFamilyProperty, "FuturaBold");
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.Label.MaxLinesProperty, 3);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.Label.LineBreakModeProperty, Microsoft.Maui.LineBreakMode.TailTruncation);
                ((Microsoft.Maui.Controls.BindableObject)(_Label3)).SetValue(Microsoft.Maui.Controls.Label.VerticalTextAlignmentProperty, Microsoft.Maui.TextAlignment.Center);
                ((Microsoft.Maui.Controls.Layout)(_Grid1)).Children.Add(_Label3);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 3);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.Label.FontSizeProperty, 48d);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.Label.TextProperty, "›");
                // White text colour for the chevron.
                _StaticResourceExtension11_Property_Value.Key = "White";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_31 = _StaticResourceExtension11_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_31 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_32 = serviceProvider_31;
                System.Type service_type_33 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_31 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_31, 5, parentValues.Length);
                // The chevron label heads the chain, ahead of its four ancestors.
                parentValuesArray_31[0] = _Label4;
                parentValuesArray_31[1] = _Grid1;
                parentValuesArray_31[2] = _FocusableBorder1;
                parentValuesArray_31[3] = _StackLayout1;
                parentValuesArray_31[4] = _Border1;
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_31 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_31, Microsoft.Maui.Controls.Label.TextColorProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_31 = service_31;
                service_provider_32.Add(service_type_33, service_31);
                serviceProvider_31.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_31);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_34 = serviceProvider_31;
                System.Type service_type_35 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_35 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_35.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_35.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_35.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_35.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_35.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_35.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_34.Add(service_type_35, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_35, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_31.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(91, 29)));
                // The chevron fills its cell vertically with centred text, and the margin of -24
                // above and -12 below lets the large glyph reach beyond its cell by those amounts.
                // It is taken out of the accessibility tree, so the glyph itself is not announced,
                // and added to the Grid. The divider is then placed in row 4 across both columns,
                // 1 unit high and aligned to the row's end.
                object _valueString11 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_31)).ProvideValue(serviceProvider_31);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.Label.TextColorProperty, _valueString11 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Graphics.Color)) ? _valueString11 : _valueString11);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.Fill);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.Label.VerticalTextAlignmentProperty, Microsoft.Maui.TextAlignment.Center);
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, -24, 0, -12));
                ((Microsoft.Maui.Controls.BindableObject)(_Label4)).SetValue(Microsoft.Maui.Controls.AutomationProperties.IsInAccessibleTreeProperty, false);
                ((Microsoft.Maui.Controls.Layout)(_Grid1)).Children.Add(_Label4);
                ((Microsoft.Maui.Controls.BindableObject)(_BoxView1)).SetValue(Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
                ((Microsoft.Maui.Controls.BindableObject)(_BoxView1)).SetValue(Microsoft.Maui.Controls.Grid.ColumnSpanProperty, 2);
                ((Microsoft.Maui.Controls.BindableObject)(_BoxView1)).SetValue(Microsoft.Maui.Controls.Grid.RowProperty, 4);
                ((Microsoft.Maui.Controls.BindableObject)(_BoxView1)).SetValue(Microsoft.Maui.Controls.VisualElement.HeightRequestProperty, 1d);
                ((Microsoft.Maui.Controls.BindableObject)(_BoxView1)).SetValue(Microsoft.Maui.Controls.View.VerticalOptionsProperty, Microsoft.Maui.Controls.LayoutOptions.End);
                // White background for the divider, the last resource lookup in the method.
                _StaticResourceExtension12_Property_Value.Key = "White";
                Microsoft.Maui.Controls.Xaml.StaticResourceExtension valueProvider_34 = _StaticResourceExtension12_Property_Value;
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider serviceProvider_34 = new Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider();
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_35 = serviceProvider_34;
                System.Type service_type_36 = typeof(Microsoft.Maui.Controls.Xaml.IProvideValueTarget);
                var parentValuesArray_34 = new object[parentValues.Length + 5];
                System.Array.Copy(parentValues, 0, parentValuesArray_34, 5, parentValues.Length);
                // The divider heads the chain; it is added to the Grid only after this lookup.
                parentValuesArray_34[0] = _BoxView1;
                parentValuesArray_34[1] = _Grid1;
                parentValuesArray_34[2] = _FocusableBorder1;
                parentValuesArray_34[3] = _StackLayout1;
                parentValuesArray_34[4] = _Border1;
                // Targets BackgroundColor on the BoxView.
                Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider service_34 = new Microsoft.Maui.Controls.Xaml.Internals.SimpleValueTargetProvider(parentValuesArray_34, Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, new Microsoft.Maui.Controls.Internals.NameScope[] {
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_44,
                            nameScopeExtension_2,
                            nameScopeExtension_1}, false);
                object service_instance_34 = service_34;
                service_provider_35.Add(service_type_36, service_34);
                serviceProvider_34.Add(typeof(Microsoft.Maui.Controls.Xaml.IReferenceProvider), service_instance_34);
                Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider service_provider_37 = serviceProvider_34;
                System.Type service_type_38 = typeof(Microsoft.Maui.Controls.Xaml.IXamlTypeResolver);
                Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver serviceInstance_38 = new Microsoft.Maui.Controls.Xaml.Internals.XmlNamespaceResolver();
                serviceInstance_38.Add("", "http://schemas.microsoft.com/dotnet/2021/maui");
                serviceInstance_38.Add("x", "http://schemas.microsoft.com/winfx/2009/xaml");
                serviceInstance_38.Add("toolkit", "http://schemas.microsoft.com/dotnet/2022/maui/toolkit");
                serviceInstance_38.Add("controls", "clr-namespace:Velvelin.Controls");
                serviceInstance_38.Add("page", "clr-namespace:Velvelin.Pages.Start");
                serviceInstance_38.Add("viewModels", "clr-namespace:Velvelin.ViewModels");
                service_provider_37.Add(service_type_38, new Microsoft.Maui.Controls.Xaml.Internals.XamlTypeResolver(serviceInstance_38, typeof(global::__XamlGeneratedCode__.__TypeAD00CA276AE93BE6.bh).Assembly));
                serviceProvider_34.Add(typeof(Microsoft.Maui.Controls.Xaml.IXmlLineInfoProvider), new Microsoft.Maui.Controls.Xaml.Internals.XmlLineInfoProvider(new Microsoft.Maui.Controls.Xaml.XmlLineInfo(103, 29)));
                // After the colour is stored, the divider is added as the Grid's sixth child, the
                // Grid becomes the card's content, the card becomes the stack's first child, and
                // the link view gets a 15-unit top margin.
                object _valueString12 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension)(valueProvider_34)).ProvideValue(serviceProvider_34);
                ((Microsoft.Maui.Controls.BindableObject)(_BoxView1)).SetValue(Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, _valueString12 is Microsoft.Maui.Controls.BindingBase && !typeof(Microsoft.Maui.Controls.BindingBase).IsAssignableFrom(typeof(Microsoft.Maui.Graphics.Color)) ? _valueString12 : _valueString12);
                ((Microsoft.Maui.Controls.Layout)(_Grid1)).Children.Add(_BoxView1);
                ((Microsoft.Maui.Controls.BindableObject)(_FocusableBorder1)).SetValue(Microsoft.Maui.Controls.Border.ContentProperty, _Grid1);
                ((Microsoft.Maui.Controls.Layout)(_StackLayout1)).Children.Add(_FocusableBorder1);
                ((Microsoft.Maui.Controls.BindableObject)(_ExternalLinkView1)).SetValue(Microsoft.Maui.Controls.View.MarginProperty, new Microsoft.Maui.Thickness(0, 15, 0, 0));
                // SenderName from the details object becomes the link view's Title.
                _BindingExtension7_Property_Value.Path = "Details.SenderName";
                _BindingExtension7_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, string>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "Details"),
                                        new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => vmaitemviewmodel?.Details,
                                "SenderName")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // Returns a null title with success when the item has no usable
                            // Details.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return ((nullableSource is global::Velvelin.ViewModels.VmaItemViewModel sourcePart_37 && TryGetNullableSource(sourcePart_37.Details, out var nullableSource0)) ? (((nullableSource0 as global::Velvelin.ViewModels.VmaDetailsViewModel) == null ? (string)null : ((global::Velvelin.ViewModels.VmaDetailsViewModel)nullableSource0).SenderName)) : default, true);
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, string value) => {
                            // Same two-level checks as the other Details setters; a value is
                            // written only when Details exists.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                var nullableSource0 = nullableSource.Details;
                                if (nullableSource0 != null) {
                                    nullableSource0.SenderName = value;
                                    return;
                                }
                                return;
                            }
                        }
            );
                // Set on the link view's TitleProperty.
                Microsoft.Maui.Controls.BindingBase bindingBase_11 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension7_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_ExternalLinkView1)).SetBinding(Velvelin.Controls.ExternalLinkView.TitleProperty, bindingBase_11);
                // Details.Web becomes the link view's WebUrl.
                _BindingExtension8_Property_Value.Path = "Details.Web";
                _BindingExtension8_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, string>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "Details"),
                                        new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => vmaitemviewmodel?.Details,
                                "Web")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // A null or mismatched Details yields a null URL with success
                            // reported.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return ((nullableSource is global::Velvelin.ViewModels.VmaItemViewModel sourcePart_40 && TryGetNullableSource(sourcePart_40.Details, out var nullableSource0)) ? (((nullableSource0 as global::Velvelin.ViewModels.VmaDetailsViewModel) == null ? (string)null : ((global::Velvelin.ViewModels.VmaDetailsViewModel)nullableSource0).Web)) : default, true);
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, string value) => {
                            // Writes a pushed-back URL into Web only when the item and its Details
                            // are both present.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                var nullableSource0 = nullableSource.Details;
                                if (nullableSource0 != null) {
                                    nullableSource0.Web = value;
                                    return;
                                }
                                return;
                            }
                        }
            );
                // Set on the link view's WebUrlProperty.
                Microsoft.Maui.Controls.BindingBase bindingBase_13 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension8_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_ExternalLinkView1)).SetBinding(Velvelin.Controls.ExternalLinkView.WebUrlProperty, bindingBase_13);
                // Binds the link view's command to the item's LinkTappedCommand, typed as an async
                // command taking an ExternalLink; the single handler pair watches that property on
                // the item.
                _BindingExtension9_Property_Value.Path = "LinkTappedCommand";
                _BindingExtension9_Property_Value.TypedBinding = new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Velvelin.ViewModels.VmaItemViewModel, global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::Velvelin.Navigation.ExternalLink>>(
                        handlers:
                         new global::System.Tuple<Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>[] {
                            new global::System.Tuple <Func<global::Velvelin.ViewModels.VmaItemViewModel, object>, string>(
                                (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => ((global::Velvelin.ViewModels.VmaItemViewModel)vmaitemviewmodel),
                                "LinkTappedCommand")
            }, getter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel) => {
                            // A source of another type yields a null command with success
                            // reported.
                            if (TryGetNullableSource(vmaitemviewmodel, out var nullableSource)) 
                                return (((nullableSource as global::Velvelin.ViewModels.VmaItemViewModel) == null ? (global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::Velvelin.Navigation.ExternalLink>)null : ((global::Velvelin.ViewModels.VmaItemViewModel)nullableSource).LinkTappedCommand), true);
                            return (default, false);
                        }
                        , setter: 
                        (global::Velvelin.ViewModels.VmaItemViewModel vmaitemviewmodel, global::CommunityToolkit.Mvvm.Input.IAsyncRelayCommand<global::Velvelin.Navigation.ExternalLink> value) => {
                            // Writes a pushed-back command into the item's LinkTappedCommand.
                            var nullableSource = vmaitemviewmodel as global::Velvelin.ViewModels.VmaItemViewModel;
                            if (nullableSource != null) {
                                nullableSource.LinkTappedCommand = value;
                                return;
                            }
                        }
            );
                // After LinkTappedCommand is bound, the link colour is set to white, the link view
                // becomes the stack's second child, and the stack becomes the root Border's
                // content, completing the tree.
                Microsoft.Maui.Controls.BindingBase bindingBase_14 = ((Microsoft.Maui.Controls.Xaml.IMarkupExtension<Microsoft.Maui.Controls.BindingBase>)(_BindingExtension9_Property_Value)).ProvideValue(null);
                ((Microsoft.Maui.Controls.BindableObject)(_ExternalLinkView1)).SetBinding(Velvelin.Controls.ExternalLinkView.LinkTappedCommandProperty, bindingBase_14);
                ((Microsoft.Maui.Controls.BindableObject)(_ExternalLinkView1)).SetValue(Velvelin.Controls.ExternalLinkView.LinkColorProperty, Microsoft.Maui.Graphics.Colors.White);
                ((Microsoft.Maui.Controls.Layout)(_StackLayout1)).Children.Add(_ExternalLinkView1);
                ((Microsoft.Maui.Controls.BindableObject)(_Border1)).SetValue(Microsoft.Maui.Controls.Border.ContentProperty, _StackLayout1);
                // Returns the root as object; by this point every element below it has been
                // configured, bound and attached.
                return _Border1;
            }
        }
    }
}
