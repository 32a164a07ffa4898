// Stand-in for the phone that runs the app: Android and MAUI's platform layer start the app, give
// it a window, a screen, touch and dialogs. Here one UI thread with a dispatcher starts
// MauiProgram.CreateMauiApp(), gives the application, its window and the pages it shows handlers
// with a MauiContext, and is the screen: it prints the current page's controls, numbered, and acts
// on them by number. It knows MAUI's controls, not the app's pages.
using System.Reflection;
using System.Text;
using Jallanor.UI;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Dispatching;

namespace HeadlessHost;

public sealed class Host : IDisposable
{
    private readonly TextWriter output;
    private readonly List<AlertArguments> alerts = new();
    private MauiApp mauiApp;
    private MauiContext context;
    private Window window;
    private volatile bool stopped;
    private string lastScreen;

    /// <summary>
    /// One control on the screen: the view, and the list item it stands in, if any.
    /// </summary>
    private record Control(string Kind, string Text, View View, ItemsView List = null, object Item = null);

    public Host(TextWriter output, Location location = null)
    {
        this.output = TextWriter.Synchronized(output);
        Location = location;
        Ui = new UiThread(exception => this.output.WriteLine($"[error] {exception.GetType().Name}: {exception.Message}"));
    }

    public UiThread Ui { get; }
    public Location Location { get; set; }
    public IServiceProvider Services => mauiApp.Services;
    public bool HasQuit { get; private set; }
    public event Action Quitting;

    public void Start()
    {
        PhoneServices.Install(output, () => Location);
#pragma warning disable CS0612, CS0618
        DependencyService.Register<IFontNamedSizeService, FontSizes>();
#pragma warning restore CS0612, CS0618
        DispatcherProvider.SetCurrent(Ui);

        Ui.Invoke(() =>
        {
            mauiApp = MauiProgram.CreateMauiApp();
            context = new MauiContext(new HostServices(mauiApp.Services, AlertSubscription.Create(OnAlert)));

            var application = (Application)mauiApp.Services.GetRequiredService<IApplication>();
            application.Handler = WithContext(new AppHandler(OnQuit));

            window = (Window)((IApplication)application).CreateWindow(new ActivationState(context));
            window.Handler = WithContext(new WindowHandler());
            // Alerts reach OnAlert through MAUI's non-public AlertManager subscription rather than
            // appearing as a dialog. They queue in arrival order, only the first is shown, and
            // each stays open until it is answered.
            var alertManager = typeof(Window).GetProperty("AlertManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            alertManager.GetType().GetMethod("Subscribe", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(alertManager, null);
            return 0;
        });

        // A thread of its own, so that a busy thread pool never holds the screen back.
        new Thread(() =>
        {
            while (!stopped)
            {
                // The screen is read every 300 ms and printed only when its text has changed, so a
                // state that lasts less than that may never appear.
                PrintIfChanged();
                Thread.Sleep(300);
            }
        }) { IsBackground = true, Name = "Screen" }.Start();
    }

    private T WithContext<T>(T handler) where T : IElementHandler
    {
        handler.SetMauiContext(context);
        return handler;
    }

    private void OnAlert(Page page, AlertArguments arguments)
    {
        lock (alerts)
            alerts.Add(arguments);
    }

    private void OnQuit()
    {
        HasQuit = true;
        output.WriteLine("[quit]");
        Quitting?.Invoke();
    }

    #region Screen
    private Page CurrentPage()
    {
        var shell = (Shell)window.Page;
        EnsureHandler(shell);
        var section = shell.CurrentItem?.CurrentItem;
        if (section == null)
            return shell;

        var page = section.Stack.Count > 1
            ? section.Stack[^1]
            : (Page)((IShellContentController)section.CurrentItem).GetOrCreateContent();
        EnsureHandler(page);
        return page;
    }

    private void EnsureHandler(Page page)
    {
        if (page.Handler == null)
            page.Handler = WithContext(new PageHandler());
    }

    private List<Control> Controls(Page page)
    {
        var controls = new List<Control>();
        // Only a ContentPage's content is listed, so a page of any other kind shows no controls
        // here.
        if (page is ContentPage contentPage)
            Collect(contentPage.Content, controls, null, null);
        return controls;
    }

    private static void Collect(View view, List<Control> controls, ItemsView list, object item)
    {
        if (view == null || !view.IsVisible)
            return;

        switch (view)
        {
            case Label label:
                controls.Add(new Control("label", label.Text ?? label.FormattedText?.ToString(), label, list, item));
                return;
            case Button button:
                controls.Add(new Control("button", button.Text, button, list, item));
                return;
            case SearchBar searchBar:
                controls.Add(new Control("search", $"{searchBar.Text} ({searchBar.Placeholder})", searchBar, list, item));
                return;
            case Entry entry:
                controls.Add(new Control("text", $"{entry.Text} ({entry.Placeholder})", entry, list, item));
                return;
            case Picker picker:
                controls.Add(new Control("picker", $"{picker.Title}: {picker.SelectedItem ?? "-"} [{string.Join(" | ", picker.Items)}]", picker, list, item));
                return;
            case Switch toggle:
                controls.Add(new Control("switch", toggle.IsToggled ? "on" : "off", toggle, list, item));
                return;
            case ItemsView itemsView:
                foreach (var listItem in itemsView.ItemsSource?.Cast<object>().ToList() ?? new List<object>())
                {
                    // Each list item's view is built anew from its template on every read, with
                    // the item as its binding context and no platform view behind it.
                    var template = itemsView.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(listItem, itemsView) : itemsView.ItemTemplate;
                    var itemView = (View)template.CreateContent();
                    itemView.BindingContext = listItem;
                    var itemControls = new List<Control>();
                    Collect(itemView, itemControls, itemsView, listItem);
                    controls.Add(new Control("item", string.Join("  ", itemControls.Select(c => c.Text)), itemView, itemsView, listItem));
                }
                return;
        }

        foreach (var child in ((IVisualTreeElement)view).GetVisualChildren().OfType<View>())
            Collect(child, controls, list, item);
    }

    /// <summary>
    /// The current page, its tabs, its controls numbered, and the open alert.
    /// </summary>
    public string Render()
    {
        return Ui.Invoke(() =>
        {
            var page = CurrentPage();
            var screen = new StringBuilder();
            screen.AppendLine($"== {page.GetType().Name} {page.Title}".TrimEnd());

            var shell = (Shell)window.Page;
            if (shell.CurrentItem?.Items.Count > 1)
                screen.AppendLine("   tabs: " + string.Join("  ", shell.CurrentItem.Items.Select(tab => tab == shell.CurrentItem.CurrentItem ? $"[{tab.Title}]" : tab.Title)));

            var controls = Controls(page);
            for (var i = 0; i < controls.Count; i++)
                screen.AppendLine($"{i + 1,4} {controls[i].Kind,-7}{controls[i].Text}");

            var alert = OpenAlert;
            if (alert != null)
                screen.AppendLine($"   [alert] {alert.Title}: {alert.Message}  ({string.Join(" / ", new[] { alert.Accept, alert.Cancel }.Where(a => a != null))})");
            return screen.ToString();
        });
    }

    private AlertArguments OpenAlert
    {
        get
        {
            lock (alerts)
                return alerts.FirstOrDefault();
        }
    }

    private void PrintIfChanged()
    {
        string screen;
        try
        {
            screen = Render();
        }
        catch (Exception exception)
        {
            screen = $"[error] {exception.GetType().Name}: {exception.Message}";
        }

        if (screen != lastScreen)
        {
            lastScreen = screen;
            output.WriteLine(screen);
        }
    }
    #endregion

    #region Commands
    public const string Help = "show | tap N | press N | release N | type N TEXT | clear N | search N | pick N ITEM | toggle N | select N | tab NAME | back | answer yes|no | wait SECONDS | quit";

    /// <summary>
    /// Runs one command line and returns what it has to say, if anything.
    /// </summary>
    public string Execute(string line)
    {
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return null;

        try
        {
            switch (words[0])
            {
                case "show":
                    return lastScreen = Render();
                case "wait":
                    Thread.Sleep(TimeSpan.FromSeconds(double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)));
                    return null;
                case "answer":
                    return Answer(words[1] is "yes" or "ok" or "accept");
                case "tab":
                    return Ui.Invoke(() => SwitchTab(line.Trim().Substring(4)));
                case "back":
                    Ui.Invoke(() => Shell.Current.GoToAsync(".."));
                    return null;
                case "quit":
                    Ui.Invoke(() => { Application.Current.Quit(); return 0; });
                    return null;
                case "help":
                    return Help;
                default:
                    return Ui.Invoke(() => Act(words));
            }
        }
        catch (Exception exception)
        {
            return $"[error] {exception.GetType().Name}: {exception.Message}";
        }
    }

    private string Answer(bool accept)
    {
        AlertArguments alert;
        lock (alerts)
        {
            alert = alerts.FirstOrDefault() ?? throw new InvalidOperationException("No alert is open.");
            alerts.RemoveAt(0);
        }

        Ui.Invoke(() =>
        {
            // An alert with no accept button resolves to false even when answered yes, just as its
            // cancel button would.
            alert.SetResult(accept && alert.Accept != null);
            return 0;
        });
        return null;
    }

    private string SwitchTab(string title)
    {
        var shell = (Shell)window.Page;
        var tabBar = shell.Items.First(item => item.Items.Any(tab => tab.Title == title));
        shell.CurrentItem = tabBar;
        // As a tab bar does when its tab is tapped: Shell raises Navigating, then switches.
        ((IShellItemController)tabBar).ProposeSection(tabBar.Items.First(tab => tab.Title == title));
        return null;
    }

    private string Act(string[] words)
    {
        var controls = Controls(CurrentPage());
        var number = int.Parse(words[1]);
        if (number < 1 || number > controls.Count)
            throw new ArgumentOutOfRangeException(nameof(number), $"No control {number} on this page.");
        var control = controls[number - 1];
        var text = words.Length > 2 ? words[2] : "";

        switch (words[0], control.View)
        {
            case ("press", IButton button):
                button.Pressed();
                break;
            case ("release", IButton button):
                button.Released();
                break;
            // A tap raises Pressed, Released and Clicked one after another, with no time passing
            // between them.
            case ("tap", IButton button):
                button.Pressed();
                button.Released();
                button.Clicked();
                break;
            // Text is set once per character, so TextChanged fires for each character as it would
            // during typing, but no focus or keyboard event is raised.
            case ("type", InputView input):
                foreach (var character in text)
                    input.Text = (input.Text ?? "") + character;
                break;
            case ("clear", InputView input):
                input.Text = "";
                break;
            case ("search", ISearchBar searchBar):
                searchBar.SearchButtonPressed();
                break;
            case ("pick", Picker picker):
                // Items are matched ignoring case, so "pick 3 mars" selects an item named "Mars".
                var index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase)));
                picker.SelectedIndex = index >= 0 ? index : throw new ArgumentException($"No item {text}.");
                break;
            case ("toggle", Switch toggle):
                toggle.IsToggled = !toggle.IsToggled;
                break;
            // On a list whose selection is enabled, tap or select sets SelectedItem directly
            // instead of acting on the item's view.
            case ("select" or "tap", _) when control.List is SelectableItemsView selectable && selectable.SelectionMode != SelectionMode.None:
                selectable.SelectedItem = control.Item;
                break;
            case ("tap" or "select", _):
                Tap(control.View);
                break;
            default:
                throw new InvalidOperationException($"Cannot {words[0]} a {control.Kind}.");
        }
        return null;
    }

    /// <summary>
    /// Taps the first view, this one or one inside it, that has a tap recognizer.
    /// </summary>
    private static void Tap(View view)
    {
        // The tap goes to the first view in tree order that has a TapGestureRecognizer, checking
        // the view itself first. It is sent through the recognizer's non-public SendTapped, with
        // no tap position.
        var target = ((IVisualTreeElement)view).GetVisualTreeDescendants().OfType<View>()
            .FirstOrDefault(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            ?? throw new InvalidOperationException("Nothing to tap there.");
        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(target.GestureRecognizers.OfType<TapGestureRecognizer>().First(), new object[] { target, null });
    }
    #endregion

    public void Dispose()
    {
        stopped = true;
        Ui.Invoke(() =>
        {
            mauiApp?.Dispose();
            return 0;
        });
    }
}
