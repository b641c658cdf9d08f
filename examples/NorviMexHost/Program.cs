// The host: does Android's part for the app on this machine, and no more. It loads the app
// assembly, creates its [Application] class and runs OnCreate, launches the activity marked
// MainLauncher, and after each step prints the screen. Commands, one a line on standard input:
//   tap ID [N] | type ID TEXT | item ID N | menu ID | swipe ID top|bottom | open ACTIVITY [KEY=VALUE ...] | pick FILE | back | screen | quit
// where ID is a view's id name (tap also takes the text of a button, tab or dialog button, and N picks
// the Nth visible view with that id, from 0). type sets a text field, submits a search box's query (also
// the search box of a menu item, which it expands first) or sets a rating bar. swipe pulls a refresh
// layout from the top or the bottom. open starts one of the app's activities with an intent carrying the
// extras (numbers as long, true/false as bool, else text), as another app or a notification would, and
// pick answers the app's request to another app (camera, picture chooser, barcode scanner) with a file,
// as that app would.
//   push TITLE|BODY [KEY=VALUE ...] | token TOKEN | broadcast ACTION [KEY=VALUE ...]
//   geofence enter|exit FENCEID | beacon seen|lost UUID MAJOR MINOR | notification N | sync
// deliver what comes to the device from outside (a KEY=VALUE's value runs to the next KEY=); the
// notifications the app posts are printed after each step, and notification N taps the one with id N.
// sync syncs the device's accounts through the app's sync adapter, as Android does when it is due.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using OrangeGangsters.Swipy;

namespace NorviMexHost
{
    public static class Program
    {
        static readonly TimeSpan StepTimeout = TimeSpan.FromSeconds(10);
        static readonly TimeSpan SettleTime = TimeSpan.FromSeconds(2);
        static Dictionary<int, string> idNames;
        static Assembly appAssembly;
        static int shownToasts;
        static int shownIntents;

        public static int Main(string[] args)
        {
            var appName = args.Length > 0 ? args[0] : "NorviMex.Droid";
            var appPath = Path.Combine(AppContext.BaseDirectory, appName + ".dll");
            appAssembly = File.Exists(appPath) ? Assembly.LoadFrom(appPath) : Assembly.Load(appName);
            idNames = IdNames(appAssembly);

            var applicationType = appAssembly.GetTypes().Single(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var application = (Application)Activator.CreateInstance(applicationType);
            application.OnCreate();
            Step("start");

            var launcher = appAssembly.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            application.StartActivity(new Intent(application, launcher).AddFlags(ActivityFlags.NewTask));
            Step("launch " + launcher.Name);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                if (words[0] == "quit") break;
                try
                {
                    if (Run(words)) Step(line.Trim());
                }
                catch (Exception exception)
                {
                    Console.WriteLine($"! {exception.GetType().Name}: {exception.Message}");
                }
            }
            return 0;
        }

        /// <summary>Carries out one command; false when it is not one.</summary>
        static bool Run(string[] words)
        {
            string Arg(int i) => i < words.Length ? words[i] : throw new ArgumentException($"'{words[0]}' needs more words");
            switch (words[0])
            {
                case "screen":
                    return true;
                case "back":
                    StandIn.Back();
                    return true;
                case "tap":
                    var target = string.Join(" ", words.Skip(1));
                    var view = Find(target) ?? Visible().FirstOrDefault(v => v is TextView t && t.Text == target && (v.Clickable || v is Button))
                        ?? (words.Length == 3 && int.TryParse(words[2], out var nth) ? Visible().Where(v => Name(v.Id) == words[1]).ElementAtOrDefault(nth) : null)
                        ?? throw new ArgumentException($"nothing to tap named '{target}'");
                    view.PerformClick();
                    return true;
                case "type":
                    var menuItem = Find(Arg(1)) == null ? StandIn.OptionsMenu?.FindItem(IdOf(words[1])) : null;
                    menuItem?.ExpandActionView();
                    var field = Find(words[1]) ?? menuItem?.ActionView;
                    if (field is SearchView search) search.SetQuery(Arg(2), true);
                    else if (field is RatingBar rating) rating.Rating = float.Parse(Arg(2));
                    else (field as TextView ?? throw new ArgumentException($"no text field '{words[1]}'")).Text = Arg(2);
                    return true;
                case "swipe":
                    var layout = Find(Arg(1)) as SwipyRefreshLayout ?? throw new ArgumentException($"no refresh layout '{words[1]}'");
                    SwipyStandIn.Swipe(layout, Arg(2) == "top" ? SwipyRefreshLayoutDirection.Top
                        : Arg(2) == "bottom" ? SwipyRefreshLayoutDirection.Bottom : throw new ArgumentException("swipe top or bottom"));
                    return true;
                case "item":
                    var list = Roots().Select(r => Walk(r).LastOrDefault(v => v is ViewGroup && Name(v.Id) == Arg(1))).FirstOrDefault(v => v != null) as ViewGroup
                        ?? throw new ArgumentException($"no list '{words[1]}'");
                    var index = int.Parse(Arg(2));
                    (list.GetChildAt(index) ?? throw new ArgumentException($"'{words[1]}' has no item {index}")).PerformClick();
                    return true;
                case "open":
                    var activityType = appAssembly.GetTypes().SingleOrDefault(t => t.Name == Arg(1) && typeof(Activity).IsAssignableFrom(t))
                        ?? throw new ArgumentException($"no activity '{words[1]}'");
                    var context = (Context)StandIn.ForegroundActivity ?? Application.Context;
                    context.StartActivity(WithExtras(new Intent(context, activityType).AddFlags(ActivityFlags.NewTask), Extras(words.Skip(2)).Extras));
                    return true;
                case "push":
                    var (message, data) = Extras(words.Skip(1));
                    var parts = message.Split('|', 2);
                    Firebase.Iid.FirebaseStandIn.Deliver(parts[0], parts.Length > 1 ? parts[1] : "", data);
                    return true;
                case "token":
                    Firebase.Iid.FirebaseStandIn.RefreshToken(Arg(1));
                    return true;
                case "broadcast":
                    Application.Context.SendBroadcast(WithExtras(new Intent(Arg(1)), Extras(words.Skip(2)).Extras));
                    return true;
                case "geofence":
                    var transition = Arg(1) == "enter" ? Android.Gms.Location.Geofence.GeofenceTransitionEnter : Android.Gms.Location.Geofence.GeofenceTransitionExit;
                    if (!Android.Gms.Location.GeofencingStandIn.Cross(Arg(2), transition)) throw new ArgumentException($"no geofence '{words[2]}' added for {words[1]}");
                    return true;
                case "beacon":
                    var beacon = Arg(2).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (beacon.Length != 3) throw new ArgumentException("'beacon' needs seen|lost UUID MAJOR MINOR");
                    if (EstimoteSdk.EstimoteStandIn.Beacon(Arg(1) == "seen", beacon[0], int.Parse(beacon[1]), int.Parse(beacon[2])) == 0) Console.WriteLine($"(no region monitored for {beacon[0]})");
                    return true;
                case "notification":
                    if (!StandIn.TapNotification(int.Parse(Arg(1)))) throw new ArgumentException($"no notification {words[1]}");
                    return true;
                case "sync":
                    StandIn.Sync();
                    return true;
                case "pick":
                    var request = StandIn.PendingRequest ?? throw new ArgumentException("no other app was asked for a file");
                    var file = Path.GetFullPath(Arg(1));
                    if (!File.Exists(file)) throw new ArgumentException($"no file '{words[1]}'");
                    if (request.Action == "com.google.zxing.client.android.SCAN")
                    {
                        var code = ZXing.Mobile.ScannerStandIn.Decode(file) ?? throw new ArgumentException($"no barcode in '{words[1]}'");
                        StandIn.AnswerRequest(Result.Ok, new Intent().PutExtra("SCAN_RESULT", code));
                    }
                    else if (request.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) is Android.Net.Uri output)
                    {
                        using (var source = File.OpenRead(file))
                        using (var written = Application.Context.ContentResolver.OpenOutputStream(output)) source.CopyTo(written);
                        StandIn.AnswerRequest(Result.Ok, null);
                    }
                    else StandIn.AnswerRequest(Result.Ok, new Intent().SetData(Android.Net.Uri.Parse(new Uri(file).AbsoluteUri)));
                    return true;
                case "menu":
                    var id = IdOf(Arg(1));
                    if (StandIn.OptionsMenu?.FindItem(id) == null) throw new ArgumentException($"no menu item '{words[1]}'");
                    StandIn.OptionsMenu.PerformIdentifierAction(id, 0);
                    return true;
                default:
                    Console.WriteLine("? commands: tap ID [N] | type ID TEXT | item ID N | menu ID | swipe ID top|bottom | open ACTIVITY [KEY=VALUE ...] | pick FILE | back | screen | quit"
                        + " | push TITLE|BODY [KEY=VALUE ...] | token TOKEN | broadcast ACTION [KEY=VALUE ...] | geofence enter|exit FENCEID"
                        + " | beacon seen|lost UUID MAJOR MINOR | notification N | sync");
                    return false;
            }
        }

        /// <summary>Lets the app run until it is idle, then prints the screen. An async handler that awaits another
        /// screen (e.g. a dialog's button awaiting the login screen) keeps the app busy until the user acts, so the
        /// wait also ends once the screen has stayed the same for SettleTime.</summary>
        static void Step(string what)
        {
            var seen = Fingerprint();
            for (var waited = TimeSpan.Zero; !StandIn.Pump(SettleTime); waited += SettleTime)
            {
                var now = Fingerprint();
                if (now == seen) break;
                if (waited >= StepTimeout) { Console.WriteLine("(still busy)"); break; }
                seen = now;
            }
            Console.WriteLine($"== {what}");
            var activity = StandIn.ForegroundActivity;
            if (activity == null)
            {
                Console.WriteLine("(no activity on screen)");
                PrintNotifications();
                return;
            }
            Console.WriteLine($"[{activity.GetType().Name}] {activity.Title}");
            Print(StandIn.RootView(activity), 1);
            if (StandIn.OpenDialog != null)
            {
                Console.WriteLine("-- dialog");
                Print(StandIn.RootView(StandIn.OpenDialog), 1);
            }
            var menu = StandIn.OptionsMenu;
            if (menu != null && menu.Size() > 0)
            {
                var items = Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Where(i => i.IsVisible);
                Console.WriteLine("-- menu: " + string.Join(", ", items.Select(i => $"{Name(i.ItemId)} \"{i.TitleFormatted}\"")));
            }
            var intents = StandIn.IntentsToOtherApps;
            foreach (var intent in intents.Skip(shownIntents)) Console.WriteLine($"-- to another app: {intent.Action} {intent.Data}".TrimEnd());
            shownIntents = intents.Count;
            for (; shownToasts < StandIn.Toasts.Count; shownToasts++) Console.WriteLine($"-- toast: {StandIn.Toasts[shownToasts]}");
            PrintNotifications();
        }

        /// <summary>The notifications the app posted since the last step, with their ids.</summary>
        static void PrintNotifications()
        {
            foreach (var (id, title, text) in StandIn.TakeNotifications()) Console.WriteLine($"-- notification {id}: \"{title}\" \"{text}\"");
        }

        /// <summary>Leading words up to the first KEY=VALUE, then the KEY=VALUE pairs (a value runs to the next KEY=).</summary>
        static (string Text, List<KeyValuePair<string, string>> Extras) Extras(IEnumerable<string> words)
        {
            var text = new List<string>();
            var extras = new List<KeyValuePair<string, string>>();
            foreach (var word in words.SelectMany(w => w.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
            {
                var pair = word.Split('=', 2);
                if (pair.Length == 2) extras.Add(new KeyValuePair<string, string>(pair[0], pair[1]));
                else if (extras.Count > 0) extras[^1] = new KeyValuePair<string, string>(extras[^1].Key, extras[^1].Value + " " + word);
                else text.Add(word);
            }
            return (string.Join(" ", text), extras);
        }

        /// <summary>Puts the extras on the intent: numbers as long, true/false as bool, else text.</summary>
        static Intent WithExtras(Intent intent, IEnumerable<KeyValuePair<string, string>> extras)
        {
            foreach (var extra in extras)
            {
                if (long.TryParse(extra.Value, out var number)) intent.PutExtra(extra.Key, number);
                else if (bool.TryParse(extra.Value, out var flag)) intent.PutExtra(extra.Key, flag);
                else intent.PutExtra(extra.Key, extra.Value);
            }
            return intent;
        }

        /// <summary>A visible view: its id name, type and text (a rating bar its rating, a progress bar its progress, a text input layout its error, a bar chart
        /// its bars), then its children indented.</summary>
        static void Print(View view, int depth)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            var text = view is TextView t ? $" \"{t.Text}\"" : "";
            var checkedState = view is CompoundButton c ? (c.Checked ? " [x]" : " [ ]") : "";
            var rating = view is RatingBar r ? $" rating={r.Rating}" : view is ProgressBar p ? $" progress={p.Progress}" : "";
            var error = view is TextInputLayout til && !string.IsNullOrEmpty(til.Error) ? $" error \"{til.Error}\"" : "";
            var source = view is ImageView ? Square.Picasso.PicassoStandIn.SourceOf(view) ?? Saved((view as ImageView).Drawable as Android.Graphics.Drawables.BitmapDrawable, view.Id)
                ?? StandIn.SourceOf((view as ImageView).Drawable) : null;
            var image = source != null ? $" <{source}>" : "";
            var chart = view as MikePhil.Charting.Charts.BarChart;
            var bars = chart?.Data == null ? "" : " " + string.Join(" ", chart.Data.DataSets.OfType<MikePhil.Charting.Data.DataSet>().SelectMany(s => s.Values)
                .Select(e => $"{chart.XAxis.ValueFormatter?.GetFormattedValue(e.X, chart.XAxis) ?? e.X.ToString()}={e.Y}"));
            if (view.Id != -1 || text.Length > 0 || image.Length > 0 || view is ViewGroup == false)
            {
                Console.WriteLine($"{new string(' ', depth * 2)}{Name(view.Id)} {view.GetType().Name}{text}{checkedState}{rating}{error}{image}{bars}");
            }
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++) Print(group.GetChildAt(i), depth + 1);
            }
        }

        /// <summary>A bitmap the app drew (such as a shared profile's QR code), saved as a BMP file so that another
        /// device's camera can be shown it with pick; null for none.</summary>
        static string Saved(Android.Graphics.Drawables.BitmapDrawable drawable, int id)
        {
            var bitmap = drawable?.Bitmap;
            if (bitmap == null) return null;
            int w = bitmap.Width, h = bitmap.Height, row = (w * 3 + 3) / 4 * 4;
            var file = new byte[54 + row * h];
            void Int(int at, int value) => BitConverter.GetBytes(value).CopyTo(file, at);
            file[0] = (byte)'B'; file[1] = (byte)'M';
            Int(2, file.Length); Int(10, 54); Int(14, 40); Int(18, w); Int(22, h); Int(26, 1 | 24 << 16);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    BitConverter.GetBytes(bitmap.GetPixel(x, h - 1 - y)).AsSpan(0, 3).CopyTo(file.AsSpan(54 + y * row + x * 3));
            var path = Path.Combine(Path.GetTempPath(), $"norvimex-{Name(id)}.bmp");
            File.WriteAllBytes(path, file);
            return path;
        }

        static string Fingerprint() => StandIn.ForegroundActivity?.Title + StandIn.Toasts.Count
            + string.Concat(Visible().Select(v => $"|{v.Id} {v.GetType().Name} {(v as TextView)?.Text}"));

        static IEnumerable<View> Visible() => Roots().SelectMany(r => Walk(r));

        /// <summary>The open dialog's view, then the foreground activity's: the one on top first.</summary>
        static IEnumerable<View> Roots() => new[] { StandIn.RootView(StandIn.OpenDialog), StandIn.RootView(StandIn.ForegroundActivity) }.Where(r => r != null);

        static IEnumerable<View> Walk(View view)
        {
            if (view.Visibility != ViewStates.Visible) yield break;
            yield return view;
            if (view is ViewGroup group)
            {
                for (int i = 0; i < group.ChildCount; i++) foreach (var v in Walk(group.GetChildAt(i))) yield return v;
            }
        }

        static View Find(string idName) => Visible().FirstOrDefault(v => v.Id != -1 && Name(v.Id) == idName);

        static int IdOf(string idName) => idNames.FirstOrDefault(p => p.Value == idName).Key;

        static string Name(int id) => id == -1 ? "-" : idNames.TryGetValue(id, out var name) ? name : id.ToString();

        /// <summary>Id names from the app's Resource.Id and the framework's Android.Resource.Id.</summary>
        static Dictionary<int, string> IdNames(Assembly appAssembly)
        {
            var idClasses = new[] { typeof(Android.Resource.Id) }.Concat(appAssembly.GetTypes().Where(t => t.Name == "Id" && t.DeclaringType?.Name == "Resource"));
            var names = new Dictionary<int, string>();
            foreach (var field in idClasses.SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static)).Where(f => f.FieldType == typeof(int)))
            {
                names.TryAdd((int)field.GetValue(null), field.Name);
            }
            return names;
        }
    }
}
