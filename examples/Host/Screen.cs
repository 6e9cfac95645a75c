// The phone's screen, as text: prints the page on top with every visible text and numbers what a
// finger can tap or toggle; list and carousel items are built from the page's own templates.
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;

sealed partial class Screen(Window window)
{
    /// <summary>
    /// SendTapped is not public, so reflection reaches it. The tap is raised on the recognizer with
    /// the view as sender and null as the parameter.
    /// </summary>
    private static readonly MethodInfo SendTapped =
        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic)!;

    /// <summary>
    /// Holds one delegate per number printed by the last Show, so number N runs the entry at index
    /// N - 1. Show clears the list, so numbers from an older listing stop being valid.
    /// </summary>
    private readonly List<Func<Task>> _actions = new();

    /// <summary>
    /// The last modal page is on top when Shell has any; otherwise it is Shell's current page, and
    /// without a Shell it is the window's page.
    /// </summary>
    public Page TopPage => Shell.Current is { } shell
        ? shell.Navigation.ModalStack.LastOrDefault() ?? shell.CurrentPage
        : window.Page!;

    public void Show()
    {
        _actions.Clear();
        var page = TopPage;
        // Prints a header such as "== AboutPage: About", or just "== AboutPage" when the title is
        // empty.
        Console.WriteLine($"== {page.GetType().Name}{(string.IsNullOrEmpty(page.Title) ? "" : $": {page.Title}")}");
        // Only a ContentPage with content gets its lines listed; any other page prints only the
        // header.
        if (page is ContentPage { Content: { } content })
        {
            foreach (var line in Lines(content, numbered: true))
            {
                Console.WriteLine($"   {line}");
            }
        }
    }

    public async Task TapAsync(int number)
    {
        // Numbers are 1-based. Zero, negatives and anything past the last listing's count get a
        // message instead of an exception.
        if (number < 1 || number > _actions.Count)
        {
            Console.WriteLine("   (no such element: show the page first)");
            return;
        }

        await _actions[number - 1]();
    }

    public async Task BackAsync()
    {
        // The window's page handles back first. A modal page is popped only when that page is null
        // or returns false, and at least one modal page is open.
        if (window.Page?.SendBackButtonPressed() != true && Shell.Current?.Navigation.ModalStack.Count > 0)
        {
            await Shell.Current.Navigation.PopModalAsync();
        }
    }

    /// <summary>
    /// A finger drawn sideways over the page's pan gesture, sent as the platform sends it.
    /// </summary>
    public void Swipe(double totalX)
    {
        // Only the first view with a pan recognizer is swiped. Descendants lists each parent
        // before its children, so the outermost such view wins.
        var target = Descendants(TopPage).OfType<View>()
            .FirstOrDefault(view => view.GestureRecognizers.OfType<PanGestureRecognizer>().Any());
        if (target == null)
        {
            Console.WriteLine("   (nothing on this page can be swiped)");
            return;
        }

        IPanGestureController pan = target.GestureRecognizers.OfType<PanGestureRecognizer>().First();
        // The gesture is sent as start, a move to half the distance, a move to the full distance,
        // then completion, all with gesture id 1. For example, -100 gives moves of -50 and then
        // -100.
        pan.SendPanStarted(target, 1);
        pan.SendPan(target, totalX / 2, 0, 1);
        pan.SendPan(target, totalX, 0, 1);
        pan.SendPanCompleted(target, 1);
    }

    private IEnumerable<string> Lines(Element? element, bool numbered)
    {
        // An invisible element prints nothing for itself or anything inside it, and gets no
        // numbers.
        if (element is null || element is VisualElement { IsVisible: false })
        {
            yield break;
        }

        // A view with a tap recognizer becomes a single numbered line. Only its first tap
        // recognizer is used, and its children are read without numbers so they cannot be tapped
        // separately.
        if (numbered && element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is { } tap)
        {
            var number = Number(() =>
            {
                SendTapped.Invoke(tap, [view, null]);
                return Task.CompletedTask;
            });
            // The texts inside are trimmed and joined, for example "[3] Title | Subtitle".
            yield return $"[{number}] {string.Join(" | ", Lines(view, numbered: false).Select(line => line.Trim()))}";
            yield break;
        }

        switch (element)
        {
            case Label label:
                var text = LabelText(label);
                if (!string.IsNullOrWhiteSpace(text))
                    yield return text;
                break;
            case Button button:
                // Unnumbered buttons, such as those inside a tappable row, print only their text.
                // A numbered tap raises Clicked through IButton.
                yield return numbered ? $"[{Number(() => { ((IButton)button).Clicked(); return Task.CompletedTask; })}] (button) {button.Text}" : $"(button) {button.Text}";
                break;
            case Switch toggle:
                var state = $"(switch {(toggle.IsToggled ? "on" : "off")})";
                // A tap flips IsToggled, so a binding on that property sees the new value.
                yield return numbered ? $"[{Number(() => { toggle.IsToggled = !toggle.IsToggled; return Task.CompletedTask; })}] {state}" : state;
                break;
            case Picker picker:
                // Prints "-" when nothing is selected. If ItemDisplayBinding is a Binding with a
                // path, that single property is read from the item by reflection, so a dotted path
                // finds no property and prints empty. Otherwise the item itself is printed.
                var picked = $"(picker) {picker.SelectedItem switch { null => "-", var item => picker.ItemDisplayBinding is Binding { Path: { } path } ? item.GetType().GetProperty(path)?.GetValue(item) : item }}";
                // A tap advances the selection by one and wraps: with 3 items, index 2 goes to 0,
                // and no selection (-1) goes to 0. Disabled or empty pickers are printed without a
                // number.
                yield return numbered && picker.IsEnabled && picker.Items.Count > 0
                    ? $"[{Number(() => { picker.SelectedIndex = (picker.SelectedIndex + 1) % picker.Items.Count; return Task.CompletedTask; })}] {picked}"
                    : picked;
                break;
            case Editor editor:
                yield return $"(editor) {editor.Text}";
                break;
            case ProgressBar bar:
                // The fraction is shown rounded to a whole percent; for example, 0.42 shows as 42
                // percent.
                yield return $"(progress {bar.Progress:P0})";
                break;
            case ListView list:
                foreach (var line in ListLines(list, numbered))
                    yield return line;
                break;
            case ItemsView items:
                foreach (var line in ItemLines(items, numbered))
                    yield return line;
                break;
            case ScrollView scroll:
                foreach (var line in Lines(scroll.Content, numbered))
                    yield return line;
                break;
            case ContentView contentView:
                foreach (var line in Lines(contentView.Content, numbered))
                    yield return line;
                break;
            case Border border:
                foreach (var line in Lines(border.Content, numbered))
                    yield return line;
                break;
            case Grid grid:
                // A row of a grid reads as one line when each of its cells is one line.
                var cells = grid.Children.OfType<Element>().Select(child => Lines(child, numbered).ToList()).ToList();
                // For example, a grid holding an icon label and a title label prints "icon
                // Title". If any cell gives two or more lines, each line is printed on its own. An
                // all-empty row prints nothing.
                if (cells.All(cell => cell.Count <= 1))
                {
                    var row = string.Join("  ", cells.SelectMany(cell => cell));
                    if (row != "")
                        yield return row;
                }
                else
                {
                    foreach (var line in cells.SelectMany(cell => cell))
                        yield return line;
                }
                break;
            case Layout layout:
                // Children are copied to a list before the lazy walk, so the walk does not iterate
                // the live collection.
                foreach (var child in layout.Children.OfType<Element>().ToList())
                foreach (var line in Lines(child, numbered))
                    yield return line;
                break;
        }
    }

    private IEnumerable<string> ListLines(ListView list, bool numbered)
    {
        // The header is printed only when it is an Element; any other header object is skipped.
        if (list.Header is Element header)
        {
            foreach (var line in Lines(header, numbered))
                yield return line;
        }

        // With grouping, ItemsSource is read as a sequence of groups, each itself enumerable.
        // Without grouping, the whole source is one group. A null source gives no rows.
        var groups = list.IsGroupingEnabled
            ? (list.ItemsSource?.Cast<System.Collections.IEnumerable>() ?? []).Select(group => group.Cast<object>().ToList()).ToList()
            : [list.ItemsSource?.Cast<object>().ToList() ?? []];
        for (var groupIndex = 0; groupIndex < groups.Count; groupIndex++)
        {
            for (var index = 0; index < groups[groupIndex].Count; index++)
            {
                var item = groups[groupIndex][index];
                // Each row is made from the list's item template with the item as its binding
                // context.
                var cell = Create(list.ItemTemplate, item, list);
                // A ViewCell's View is read, or the content itself if the template produced a
                // View; any other cell prints an empty row.
                var texts = string.Join(" | ", Lines((cell as ViewCell)?.View ?? cell as View, numbered: false).Select(line => line.Trim()));
                if (!numbered)
                {
                    yield return $"- {texts}";
                    continue;
                }

                // The for-loop variables are shared across iterations, so they are copied here.
                // Otherwise each stored delegate would see the final indices rather than its own
                // row's position.
                var (group, row) = (groupIndex, index);
                // A grouped list is notified with the group and row; a flat list is notified with
                // the row alone. The template-made cell is passed in either case.
                yield return $"[{Number(() =>
                {
                    if (list.IsGroupingEnabled)
                        list.NotifyRowTapped(group, row, cell as Cell);
                    else
                        list.NotifyRowTapped(row, cell as Cell);
                    return Task.CompletedTask;
                })}] {texts}";
            }
        }
    }

    /// <summary>
    /// A carousel shows one card: the current one is drawn in full, the others by their first line.
    /// </summary>
    private IEnumerable<string> ItemLines(ItemsView itemsView, bool numbered)
    {
        // For any ItemsView that is not a CarouselView, current stays null and every item is drawn
        // in full, marked with "- ".
        var current = (itemsView as CarouselView)?.CurrentItem;
        foreach (var item in itemsView.ItemsSource?.Cast<object>().ToList() ?? [])
        {
            var view = Create(itemsView.ItemTemplate, item, itemsView) as View;
            // Other carousel cards get one unnumbered line, with their texts joined and cut to 70
            // characters followed by an ellipsis.
            if (itemsView is CarouselView && item != current)
            {
                var texts = string.Join(" | ", Lines(view, numbered: false).Select(line => line.Trim()));
                yield return $"· {(texts.Length > 70 ? texts[..70] + "…" : texts)}";
                continue;
            }

            var lines = Lines(view, numbered).ToList();
            // The current card's first line starts with "» " and its other lines are indented two
            // spaces.
            var marker = itemsView is CarouselView ? "» " : "- ";
            for (var index = 0; index < lines.Count; index++)
                yield return (index == 0 ? marker : "  ") + lines[index];
        }
    }

    private static object? Create(DataTemplate? template, object item, BindableObject container)
    {
        // A DataTemplateSelector picks the template for each item. A null template gives null
        // content, which prints no text.
        var content = (template is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : template)?.CreateContent();
        if (content is Element element)
        {
            // The item becomes the binding context so the template's bindings resolve against it.
            // The container becomes the parent, linking the element into the page's tree.
            element.BindingContext = item;
            element.Parent = (Element)container;
        }

        return content;
    }

    private static string LabelText(Label label)
    {
        // Formatted text takes precedence over Text. For an HTML label, tags become spaces,
        // entities are decoded and the ends are trimmed: "<b>Hi</b> &amp; bye" becomes "Hi  &
        // bye".
        var text = label.FormattedText?.ToString() ?? label.Text ?? "";
        return label.TextType == TextType.Html
            ? WebUtility.HtmlDecode(Tags().Replace(text, " ")).Trim()
            : text;
    }

    /// <summary>
    /// Numbers are assigned as lines are produced, so they match the printed order. The returned
    /// count is the new action's 1-based number.
    /// </summary>
    private int Number(Func<Task> action)
    {
        _actions.Add(action);
        return _actions.Count;
    }

    private static IEnumerable<Element> Descendants(Element element) =>
        ((IElementController)element).LogicalChildren.SelectMany(child => Descendants(child).Prepend(child));

    /// <summary>
    /// Matches any tag, from "&lt;" up to the next "&gt;".
    /// </summary>
    [GeneratedRegex("<[^>]+>")]
    private static partial Regex Tags();
}
