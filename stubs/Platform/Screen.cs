// The stood-in phone's screen as text, and the user's commands on it (stubs/Host reads them from
// standard input). Show() prints the page in view: its title, its toolbar items, then each
// visible label, entry, editor, button, picker, date/time picker, switch, check box (the app's own too), signature pad,
// list header and item, and tappable element in tree order, numbered so that commands can name
// them, and last the dialogs waiting for an answer. Nothing is laid out: everything visible is on
// the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using NorreDor.HealthStewardApp.Control;
using Plugin.FirebasePushNotification;
using Xamarin.Forms;

namespace HealthSteward.Platform
{
    public sealed class Screen
    {
        public const string Commands = "commands: tap N|text, type N text, pick N item, draw N, answer text, back, link URL, push [button] JSON, sleep, resume, show, quit";

        readonly List<(string Text, Element Element, Action Tap)> shown = new List<(string, Element, Action)>();
        readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        StringBuilder screen;

        public bool HasQuit { get; private set; }

        public string Show()
        {
            shown.Clear();
            screen = new StringBuilder();
            var page = PlatformStandIn.CurrentPage;
            screen.AppendLine("== " + (page == null ? "no page" : page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title)) + " ==");
            if (page != null)
            {
                foreach (var item in page.ToolbarItems)
                    Add(0, "<" + item.Text + ">", item, () => PlatformStandIn.Run(((IMenuItemController)item).Activate));
                Walk(page, 0, false);
                // SlideOverKit's menu is drawn over the page while it is shown.
                if (page is SlideOverKit.MenuContainerPage menuPage && menuPage.SlideMenu?.IsShown == true)
                {
                    screen.AppendLine("-- menu --");
                    Walk(menuPage.SlideMenu, 0, false);
                }
            }
            foreach (var dialog in PlatformStandIn.Dialogs)
                screen.AppendLine("!! " + dialog.Kind + ": " + string.Join(" - ", new[] { dialog.Title, dialog.Message }.Where(text => !string.IsNullOrEmpty(text)))
                    + "  " + string.Join(" ", dialog.Buttons.Select(button => "<" + button.Replace("\n", "\\n") + ">")));
            return screen.ToString();
        }

        // Runs one command line and answers with the screen after it.
        public string Execute(string line)
        {
            var words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1].Trim() : "";
            var application = Application.Current;
            try
            {
                switch (words[0])
                {
                    case "tap":
                        Find(argument).Tap();
                        break;
                    case "type":
                        Type(argument);
                        break;
                    case "pick":
                        var (picker, item) = Numbered(argument);
                        PlatformStandIn.Pick(picker as Picker ?? throw new ArgumentException("That is no picker."), item);
                        break;
                    case "draw":
                        PlatformStandIn.Draw(Find(argument).Element);
                        break;
                    case "answer":
                        PlatformStandIn.Answer(argument.Replace("\\n", "\n"));
                        break;
                    case "back":
                        if (!PlatformStandIn.Back())
                            return "(back: nothing handled it, the phone leaves the app)\n";
                        break;
                    case "link":
                        PlatformStandIn.Run(() => application.SendOnAppLinkRequestReceived(new Uri(argument)));
                        break;
                    case "push":
                        Push(argument);
                        break;
                    case "sleep":
                        PlatformStandIn.Sleep();
                        return "(asleep)\n";
                    case "resume":
                        PlatformStandIn.Resume();
                        break;
                    case "show":
                        PlatformStandIn.RunUntilIdle();
                        break;
                    case "quit":
                        HasQuit = true;
                        return "";
                    default:
                        return Commands + "\n";
                }
            }
            catch (Exception e)
            {
                return "! " + (e is ArgumentException || e is FormatException ? e.Message : e.ToString()) + "\n" + Show();
            }
            return Show();
        }

        // A notification whose data (the "data" JSON the app reads) is the argument, opened; or, named
        // before the JSON, one of its action buttons pressed (push Taked {...}).
        static void Push(string argument)
        {
            string button = argument.StartsWith("{") ? null : argument.Split(' ', 2)[0];
            var data = new Dictionary<string, object> { ["data"] = argument.Substring(button?.Length ?? 0).Trim() };
            var notifications = (FirebasePushNotificationImplementation)CrossFirebasePushNotification.Current;
            PlatformStandIn.Run(() =>
            {
                if (button == null)
                    notifications.RaiseNotificationOpened(data);
                else
                    notifications.RaiseNotificationAction(button, data);
            });
        }

        void Type(string argument)
        {
            var (element, text) = Numbered(argument);
            switch (element)
            {
                case SearchBar search:
                    PlatformStandIn.Type(search, text);
                    // Unlike a real phone, where a search bar fires its search only when the user
                    // presses the keyboard's search key, the type command also presses the search
                    // right after it sets the text.
                    PlatformStandIn.Run(((ISearchBarController)search).OnSearchButtonPressed);
                    break;
                case InputView input:
                    PlatformStandIn.Type(input, text);
                    break;
                case DatePicker date:
                    PlatformStandIn.Run(() => date.Date = DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                    break;
                case TimePicker time:
                    PlatformStandIn.Run(() => time.Time = TimeSpan.ParseExact(text, @"hh\:mm", CultureInfo.InvariantCulture));
                    break;
                default:
                    throw new ArgumentException("Nothing to type into there.");
            }
        }

        (string Text, Element Element, Action Tap) Find(string numberOrText)
        {
            if (int.TryParse(numberOrText, out int number))
                return number >= 1 && number <= shown.Count ? shown[number - 1] : throw new ArgumentException("No element " + number + " on the screen.");
            // A button (shown as <text>) with that text first, then anything with that text.
            var found = shown.FirstOrDefault(entry => entry.Text.StartsWith("<") && string.Equals(entry.Text.Trim('<', '>'), numberOrText, StringComparison.OrdinalIgnoreCase));
            if (found.Text == null)
                found = shown.FirstOrDefault(entry => string.Equals(entry.Text.Trim('<', '>'), numberOrText, StringComparison.OrdinalIgnoreCase));
            if (found.Text == null)
                found = shown.FirstOrDefault(entry => entry.Text.Contains(numberOrText, StringComparison.OrdinalIgnoreCase));
            return found.Text != null ? found : throw new ArgumentException("Nothing on the screen says \"" + numberOrText + "\".");
        }

        (Element Element, string Text) Numbered(string argument)
        {
            var words = argument.Split(' ', 2);
            if (!int.TryParse(words[0], out _))
                throw new ArgumentException("Name it by its number.");
            return (Find(words[0]).Element, words.Length > 1 ? words[1] : "");
        }

        void Add(int depth, string text, Element element, Action tap)
        {
            shown.Add((text, element, tap));
            screen.AppendLine($"{shown.Count,3}  {new string(' ', 2 * depth)}{text}");
        }

        // Prints the element and what it holds; in a list item only what takes a finger.
        void Walk(Element element, int depth, bool inItem)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            string text = Describe(element);
            bool tappable = element is View view && (view.GestureRecognizers.OfType<TapGestureRecognizer>().Any()
                || view is Label { FormattedText: not null } label && label.FormattedText.Spans.Any(span => span.GestureRecognizers.OfType<TapGestureRecognizer>().Any()));
            if (tappable)
                text = (text ?? "(" + element.GetType().Name + ")") + " (tap)";
            if (text != null && (!inItem || tappable || TakesAFinger(element)))
            {
                if (element is VisualElement { IsEnabled: false })
                    text += " (disabled)";
                Add(depth, text, element, () => Tap(element));
            }
            int inner = tappable ? depth + 1 : depth;
            switch (element)
            {
                case ListView list:
                    if (list.Header is Element header)
                        Walk(header, inner, inItem);
                    ListItems(list, inner);
                    break;
                case TableView table:
                    TableCells(table, inner);
                    break;
                case ItemsView items:
                    ItemViews(items, inner);
                    break;
                default:
                    foreach (var child in ((IElementController)element).LogicalChildren)
                        Walk(child, inner, inItem);
                    break;
            }
        }

        static bool TakesAFinger(Element element) => element is IButtonController || element is InputView || element is Picker
            || element is DatePicker || element is TimePicker || element is Switch || element is CheckBox
            || element is View view && view.Effects.OfType<TouchEffect>().Any();

        static string Describe(Element element)
        {
            switch (element)
            {
                case Label label:
                    string text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(span => span.Text)) : label.Text;
                    return string.IsNullOrEmpty(text) ? null : text;
                case Button button:
                    return "<" + button.Text + ">";
                case ImageButton _:
                    return "<image button>";
                case InputView input:
                    string value = input is Entry { IsPassword: true } && input.Text != null ? new string('*', input.Text.Length) : input.Text;
                    return "[" + (string.IsNullOrEmpty(value) ? "(" + input.Placeholder + ")" : value) + "]";
                case Picker picker:
                    return "{" + picker.Title + ": " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "") + "}";
                case DatePicker date:
                    return "{" + date.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "}";
                case TimePicker time:
                    return "{" + time.Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture) + "}";
                case Switch toggle:
                    return toggle.IsToggled ? "(on)" : "(off)";
                case CheckBox check:
                    return check.IsChecked ? "[x]" : "[ ]";
                case CheckableItemView box:
                    return box.Checked ? "[x]" : "[ ]";
                case ActivityIndicator busy:
                    return busy.IsRunning ? "(busy)" : null;
                case WebView web:
                    return "(web page " + ((web.Source as UrlWebViewSource)?.Url ?? "") + ")";
                case View touched when touched.Effects.OfType<TouchEffect>().Any():
                    return "(signature pad)";
                default:
                    return null;
            }
        }

        static void Tap(Element element)
        {
            switch (element)
            {
                case IButtonController button:
                    PlatformStandIn.Click(button);
                    break;
                case Switch toggle:
                    PlatformStandIn.Run(() => toggle.IsToggled = !toggle.IsToggled);
                    break;
                case CheckBox check:
                    PlatformStandIn.Run(() => check.IsChecked = !check.IsChecked);
                    break;
                default:
                    PlatformStandIn.Tap(element);
                    break;
            }
        }

        // A list item or group header: the texts it shows on one line (a tap on it selects it, or
        // taps the gesture on its view), then what in it takes a finger.
        void Item(int depth, string mark, Element content, string fallback, Action select)
        {
            var view = content is ViewCell cell ? cell.View : content as View;
            var texts = new List<string>();
            if (content is TextCell textCell)
                texts.AddRange(new[] { textCell.Text, textCell.Detail });
            else if (view != null)
                texts.AddRange(Texts(view));
            else
                texts.Add(fallback);
            bool tappable = view != null && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            Add(depth, mark + string.Join(" | ", texts.Where(text => !string.IsNullOrEmpty(text))), content,
                tappable ? () => PlatformStandIn.Tap(view) : select);
            if (view != null)
                foreach (var child in TakesAFinger(view) ? new Element[] { view } : ((IElementController)view).LogicalChildren.ToArray())
                    Walk(child, depth + 1, true);
        }

        static IEnumerable<string> Texts(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return Enumerable.Empty<string>();
            string text = element is Label ? Describe(element) : null;
            return (text == null ? Enumerable.Empty<string>() : new[] { text })
                .Concat(((IElementController)element).LogicalChildren.SelectMany(Texts));
        }

        void ListItems(ListView list, int depth)
        {
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int index = 0; index < cells.Count; index++)
            {
                int at = index;
                if (!list.IsGroupingEnabled)
                {
                    var cell = cells[at];
                    Item(depth, "* ", cell, null, () => PlatformStandIn.Run(() => list.NotifyRowTapped(at, cell)));
                    continue;
                }
                var group = cells.GetGroup(at);
                Item(depth, "— ", group.HeaderContent, group.BindingContext?.ToString(), () => { });
                for (int row = 0; row < group.Count; row++)
                {
                    int inGroup = row;
                    var cell = group[inGroup];
                    Item(depth, "* ", cell, null, () => PlatformStandIn.Run(() => list.NotifyRowTapped(at, inGroup, cell)));
                }
            }
        }

        void TableCells(TableView table, int depth)
        {
            var model = ((ITableViewController)table).Model;
            for (int section = 0; section < model.GetSectionCount(); section++)
            {
                screen.AppendLine("     " + new string(' ', 2 * depth) + "— " + model.GetSectionTitle(section));
                for (int row = 0; row < model.GetRowCount(section); row++)
                {
                    int inSection = section, at = row;
                    Item(depth, "* ", model.GetCell(section, row), null, () => PlatformStandIn.Run(() => model.RowSelected(inSection, at)));
                }
            }
        }

        // CollectionView and the like: each item's view made once from the item template.
        void ItemViews(ItemsView items, int depth)
        {
            var views = itemViews.GetOrCreateValue(items);
            var kept = new Dictionary<object, View>();
            void ItemView(object item)
            {
                if (!views.TryGetValue(item, out var view) && items.ItemTemplate != null)
                {
                    var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                    views[item] = view = (View)template.CreateContent();
                    view.BindingContext = item;
                    items.AddLogicalChild(view);
                }
                if (view != null)
                    kept[item] = view;
                Item(depth, "* ", view, item?.ToString(), () => PlatformStandIn.Run(() => Select(items, item)));
            }
            foreach (var item in items.ItemsSource?.Cast<object>().ToList() ?? new List<object>())
            {
                if (!(items is GroupableItemsView { IsGrouped: true }))
                {
                    ItemView(item);
                    continue;
                }
                screen.AppendLine("     " + new string(' ', 2 * depth) + "— " + item);
                foreach (var member in (IEnumerable)item)
                    ItemView(member);
            }
            foreach (var gone in views.Where(view => !kept.ContainsKey(view.Key)).ToList())
            {
                items.RemoveLogicalChild(gone.Value);
                views.Remove(gone.Key);
            }
        }

        static void Select(ItemsView items, object item)
        {
            if (items is SelectableItemsView { SelectionMode: SelectionMode.Single } single)
                single.SelectedItem = item;
            else if (items is SelectableItemsView { SelectionMode: SelectionMode.Multiple } multiple)
                multiple.SelectedItems.Add(item);
        }
    }
}
