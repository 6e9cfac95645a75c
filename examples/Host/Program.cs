// The phone's part, for running the app here (there is no phone, no MAUI workload and no screen):
// fills the device stand-in, points the app's API settings at the given servers, creates the app
// through MauiProgram.CreateMauiApp(), its window and lifecycle, and then takes commands from
// standard input, one a line: it shows the page on top as text and passes on taps, swipes, tabs,
// back, notifications, network changes and the like. See the README.
using Plugin.Firebase.CloudMessaging;
using Realms;
using Stubs.Device;
using Velvelin;

if (args.Length < 2)
{
    Console.Error.WriteLine("usage: Host <API server address> <device folder> [<test API server address>]");
    return 2;
}

var folder = Directory.CreateDirectory(args[1]).FullName;
var version = typeof(App).Assembly.GetName().Version!;
PhoneDevice.Install(folder, $"{version.Major}.{version.Minor}.{version.Build}", "1", line => Console.WriteLine($"   ({line})"));
var testAddress = args.Length > 2 ? args[2] : args[0];
Preferences.Set("api_url", args[0]);
Preferences.Set("push_api_url", args[0]);
Preferences.Set("test_api_url", testAddress);
Preferences.Set("test_push_api_url", testAddress);

// The platform keeps the app's files; its database lies in the device folder.
RealmConfiguration.DefaultConfiguration = new(Path.Combine(folder, "velvelin.realm"));

// The phone keeps its push token and topics between starts of the app.
var tokenFile = Path.Combine(folder, "push-token.txt");
var topicsFile = Path.Combine(folder, "push-topics.txt");
if (File.Exists(tokenFile))
{
    Firebase.RaiseTokenChanged(File.ReadAllText(tokenFile));
}

foreach (var topic in File.Exists(topicsFile) ? File.ReadAllLines(topicsFile) : [])
{
    await Firebase.SubscribeToTopicAsync(topic);
}

var dispatcher = PhoneDevice.Dispatcher;
var settle = TimeSpan.FromMilliseconds(800);
Window window = null!;
Run(() =>
{
    window = PhonePlatform.Launch(MauiProgram.CreateMauiApp());
    return Task.CompletedTask;
});
var screen = new Screen(window);
Settle();
var shownTopics = string.Join(", ", Firebase.Topics.Order(StringComparer.Ordinal));
Console.WriteLine("ready: show, tap N, back, tab NAME, swipe left|right, wait S, notify key=value ..., token T, offline, online, resume, theme light|dark, permission grant|deny, quit");

while (true)
{
    var read = Task.Run(Console.ReadLine);
    Pump(() => dispatcher.Run(() => read, Timeout.InfiniteTimeSpan));
    var line = read.Result;
    if (line == null)
    {
        return 0;
    }

    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }

    Console.WriteLine($"> {line.Trim()}");
    var shown = screen.TopPage;
    var showAfter = true;
    switch (words[0])
    {
        case "quit":
            return 0;
        case "show":
            showAfter = false;
            Run(() => { screen.Show(); return Task.CompletedTask; });
            break;
        case "tap" when words.Length > 1 && int.TryParse(words[1], out var number):
            Run(() => screen.TapAsync(number));
            break;
        case "back":
            Run(() => screen.BackAsync());
            break;
        case "tab" when words.Length > 1:
            Run(() =>
            {
                if (!PhonePlatform.ShowTab(words[1]))
                    Console.WriteLine($"   (no tab {words[1]})");
                return Task.CompletedTask;
            });
            break;
        case "swipe" when words.Length > 1:
            Run(() => { screen.Swipe(words[1] == "left" ? -100 : 100); return Task.CompletedTask; });
            break;
        case "wait" when words.Length > 1 && double.TryParse(words[1], System.Globalization.CultureInfo.InvariantCulture, out var seconds):
            showAfter = false;
            Pump(() => dispatcher.RunFor(TimeSpan.FromSeconds(seconds)));
            break;
        case "notify":
            var data = words.Skip(1).Select(word => word.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair.Length > 1 ? pair[1] : "");
            Run(() => { Firebase.RaiseNotificationTapped(data); return Task.CompletedTask; });
            break;
        case "token" when words.Length > 1:
            showAfter = false;
            Run(() => { Firebase.RaiseTokenChanged(words[1]); return Task.CompletedTask; });
            break;
        case "offline":
        case "online":
            showAfter = false;
            PhoneDevice.NetworkAccess = words[0] == "online" ? NetworkAccess.Internet : NetworkAccess.None;
            break;
        case "resume":
            showAfter = false;
            Run(() => { ((IWindow)window).Stopped(); ((IWindow)window).Resumed(); return Task.CompletedTask; });
            break;
        case "theme" when words.Length > 1:
            showAfter = false;
            Run(() => { Application.Current!.UserAppTheme = words[1] == "dark" ? AppTheme.Dark : AppTheme.Light; return Task.CompletedTask; });
            break;
        case "permission" when words.Length > 1:
            showAfter = false;
            PhoneDevice.PermissionAnswer = words[1] == "deny" ? PermissionStatus.Denied : PermissionStatus.Granted;
            break;
        default:
            showAfter = false;
            Console.WriteLine("   unknown command");
            break;
    }

    if (words[0] != "wait" && words[0] != "show")
    {
        Settle();
    }

    if (Firebase.Token is { } token)
    {
        File.WriteAllText(tokenFile, token);
    }

    var topics = string.Join(", ", Firebase.Topics.Order(StringComparer.Ordinal));
    if (topics != shownTopics)
    {
        Console.WriteLine($"   (push topics: {(topics == "" ? "none" : topics)})");
        File.WriteAllLines(topicsFile, Firebase.Topics);
        shownTopics = topics;
    }

    if (showAfter || screen.TopPage != shown)
    {
        Run(() => { screen.Show(); return Task.CompletedTask; });
    }
}

// Runs work on the main thread until it is done, as the phone's looper would.
void Run(Func<Task> work) => Pump(() => dispatcher.Run(work, TimeSpan.FromSeconds(30)));

// Lets timers and the work started by a command run for a moment, then creates the content of the
// tab shown, as the platform does when it draws a tab.
void Settle()
{
    Pump(() => dispatcher.RunFor(settle));
    Run(() => { PhonePlatform.CreateShownTab(); return Task.CompletedTask; });
    Pump(() => dispatcher.RunFor(settle));
}

// The app's own unhandled errors are printed, and the phone carries on.
static void Pump(Action run)
{
    try
    {
        run();
    }
    catch (Exception exception)
    {
        Console.WriteLine($"   (app error: {exception.GetType().Name}: {exception.Message})");
    }
}

static partial class Program
{
    private static FirebaseCloudMessagingImplementation Firebase => (FirebaseCloudMessagingImplementation)CrossFirebaseCloudMessaging.Current;
}
