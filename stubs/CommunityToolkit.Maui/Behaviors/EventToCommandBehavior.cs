// Stand-in for CommunityToolkit.Maui (not served here): EventToCommandBehavior, which runs a
// command when an event of the element it is attached to fires.
using System.Globalization;
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior), null,
            propertyChanged: (bindable, _, _) => ((EventToCommandBehavior)bindable).Resubscribe());

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    public static readonly BindableProperty EventArgsConverterProperty =
        BindableProperty.Create(nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

    private static readonly MethodInfo OnEventRaisedMethod =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnEventRaised), BindingFlags.Instance | BindingFlags.NonPublic)!;

    private VisualElement? _element;
    private EventInfo? _eventInfo;
    private Delegate? _handler;

    public string? EventName
    {
        get => (string?)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand? Command
    {
        get => (ICommand?)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    /// <summary>
    /// When set, the command gets this instead of the event data.
    /// </summary>
    public object? CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    /// <summary>
    /// When set (and CommandParameter is not), the command gets the event data through this.
    /// </summary>
    public IValueConverter? EventArgsConverter
    {
        get => (IValueConverter?)GetValue(EventArgsConverterProperty);
        set => SetValue(EventArgsConverterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        _element = bindable;

        // Behaviors do not inherit the element's binding context, and the app binds Command to it.
        BindingContext = bindable.BindingContext;
        bindable.BindingContextChanged += OnElementBindingContextChanged;

        Subscribe();
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        Unsubscribe();
        bindable.BindingContextChanged -= OnElementBindingContextChanged;
        BindingContext = null;
        _element = null;

        base.OnDetachingFrom(bindable);
    }

    private void OnElementBindingContextChanged(object? sender, EventArgs e) =>
        BindingContext = ((BindableObject)sender!).BindingContext;

    private void Resubscribe()
    {
        Unsubscribe();
        Subscribe();
    }

    private void Subscribe()
    {
        if (_element is null || string.IsNullOrEmpty(EventName))
        {
            return;
        }

        var eventInfo = _element.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{_element.GetType().Name} has no event named {EventName}.");

        // The handler method takes (object?, object?), which binds to any event handler type whose
        // event data is a reference type.
        _handler = Delegate.CreateDelegate(eventInfo.EventHandlerType!, this, OnEventRaisedMethod);
        eventInfo.AddEventHandler(_element, _handler);
        _eventInfo = eventInfo;
    }

    private void Unsubscribe()
    {
        if (_element is not null && _eventInfo is not null && _handler is not null)
        {
            _eventInfo.RemoveEventHandler(_element, _handler);
        }

        _eventInfo = null;
        _handler = null;
    }

    private void OnEventRaised(object? sender, object? eventArgs)
    {
        var command = Command;
        if (command is null)
        {
            return;
        }

        var parameter = CommandParameter
            ?? (EventArgsConverter is { } converter
                ? converter.Convert(eventArgs, typeof(object), null, CultureInfo.CurrentUICulture)
                : eventArgs);

        if (command.CanExecute(parameter))
        {
            command.Execute(parameter);
        }
    }
}
