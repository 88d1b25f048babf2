// Stand-in for the phone: starts the app as Android would, draws its screen as text and plays typed taps (a stand-in).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Acr.UserDialogs;
using Android.App;
using Android.Content;
using Android.Runtime;
using Common.CoreStandard.Interfaces;
using Garnebex.Droid;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;
using Switch = Xamarin.Forms.Switch;

namespace Device
{
    /// <summary>
    /// One phone with the app on it. Commands and screens run on the UI thread; each waits until the app is quiet.
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// Start creates the application and activity on the UI thread with a 360 by 640 dp screen
        /// and routes dialogs and opened links into the event lines. Do lets an open dialog take
        /// the whole line first; otherwise it redraws and then runs the verb with the rest of the
        /// line, so tap and type reach only what that draw listed. Draw walks the shown page,
        /// flyout menu, top popup and notifications into text while refilling the tap, field and
        /// search-bar lists. WaitIdle polls the UI queue, the open HTTP activities counted by the
        /// static listener and the thread pool until all stay quiet.
        /// </summary>
        static Phone _current;
        static int _httpCalls;
        static long _lastHttpTicks;

        readonly Instrumentation _instrumentation = new Instrumentation();
        readonly List<string> _events = new List<string>();
        readonly List<(string Text, Action Tap)> _taps = new List<(string, Action)>();
        readonly List<(string Name, Action<string> Type)> _fields = new List<(string, Action<string>)>();
        readonly List<SearchBar> _searchBars = new List<SearchBar>();
        readonly Dictionary<string, Action<string>> _commands;

        Phone()
        {
            Dialogs = new PhoneDialogs(Event);
            _commands = new Dictionary<string, Action<string>>
            {
                ["tap"] = Tap,
                ["type"] = Type,
                ["search"] = _ => _searchBars.FirstOrDefault()?.OnSearchButtonPressed(),
                ["menu"] = _ => Menu(),
                ["back"] = _ => Back(),
                ["sleep"] = _ => _instrumentation.CallActivityOnPause(MainActivity),
                ["resume"] = _ => _instrumentation.CallActivityOnResume(MainActivity),
                ["offline"] = _ => Connectivity.SetNetworkAccess(NetworkAccess.None),
                ["online"] = _ => Connectivity.SetNetworkAccess(NetworkAccess.Internet),
                ["open"] = url => _instrumentation.CallActivityOnNewIntent(MainActivity, new Intent(Intent.ActionView, Android.Net.Uri.Parse(url))),
                ["push"] = message => MainApplication.OnMessageReceived(new NotificationPayload { Title = message.Split('|')[0], Text = message.Substring(message.IndexOf('|') + 1) }),
                ["trim"] = _ => MainActivity.OnTrimMemory(TrimMemory.RunningLow),
                ["quit"] = _ =>
                {
                    _instrumentation.CallActivityOnPause(MainActivity);
                    MainActivity.Finish();
                }
            };
        }

        static Phone()
        {
            UiThread.Error += e => _current?.Event("Crash: " + e);
            ActivitySource.AddActivityListener(new ActivityListener
            {
                ShouldListenTo = source => source.Name == "System.Net.Http",
                Sample = (ref ActivityCreationOptions<ActivityContext> options) => ActivitySamplingResult.AllData,
                ActivityStarted = _ => Interlocked.Increment(ref _httpCalls),
                ActivityStopped = _ =>
                {
                    Interlocked.Exchange(ref _lastHttpTicks, DateTime.UtcNow.Ticks);
                    Interlocked.Decrement(ref _httpCalls);
                }
            });
        }

        public MainApplication MainApplication { get; private set; }

        public MainActivity MainActivity { get; private set; }

        public PhoneDialogs Dialogs { get; }

        public bool IsClosed => MainActivity.IsFinishing;

        /// <summary>
        /// How long the UI thread and the network must be still before a screen is drawn.
        /// </summary>
        public TimeSpan Quiet { get; set; } = TimeSpan.FromMilliseconds(400);

        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(20);

        /// <summary>
        /// Sets the web-service address (when given), starts MainApplication and MainActivity and waits for the first screen.
        /// </summary>
        public static Phone Start(string server, bool tablet = false, bool online = true)
        {
            var phone = _current = new Phone();
            if (server != null)
            {
                Common.CoreStandard.Helpers.Settings.ServiceUrl = server;
            }
            var configuration = Android.Content.Res.Resources.System.Configuration;
            configuration.ScreenWidthDp = tablet ? 800 : 360;
            configuration.ScreenHeightDp = tablet ? 1280 : 640;
            UserDialogs.Instance = phone.Dialogs;
            Launcher.Handler = uri => phone.Event("Opened: " + uri);
            UiThread.Send(() =>
            {
                Connectivity.SetNetworkAccess(online ? NetworkAccess.Internet : NetworkAccess.None);
                phone.MainApplication = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
                phone._instrumentation.CallApplicationOnCreate(phone.MainApplication);
                phone.MainActivity = new MainActivity { Intent = new Intent(Intent.ActionMain) };
                phone._instrumentation.CallActivityOnCreate(phone.MainActivity, null);
            });
            phone.WaitIdle();
            return phone;
        }

        /// <summary>
        /// Runs one command (or answers the open dialog with the line) and returns the screen after it.
        /// </summary>
        public string Do(string command)
        {
            WaitIdle();
            var line = command.Trim();
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            UiThread.Send(() =>
            {
                if (Dialogs.Answer(command))
                {
                    return;
                }
                Draw();
                if (_commands.TryGetValue(verb, out var run))
                {
                    run(rest);
                }
                else if (verb.Length > 0)
                {
                    Event("Unknown command: " + verb + " (" + string.Join(", ", _commands.Keys) + ")");
                }
            });
            return Screen();
        }

        /// <summary>
        /// The screen as text, after the app is quiet; lines of what happened since the last screen come last.
        /// </summary>
        public string Screen()
        {
            WaitIdle();
            return UiThread.Run(() =>
            {
                var text = Draw();
                _events.Clear();
                return text;
            });
        }

        /// <summary>
        /// Waits until nothing is queued on the UI thread or the thread pool and no HTTP call is open, for the Quiet time.
        /// </summary>
        public void WaitIdle()
        {
            var deadline = DateTime.UtcNow + Timeout;
            var poolBusy = 0L;
            while (DateTime.UtcNow < deadline)
            {
                // Work queued on the thread pool (a call on its way out while the pool is short of threads) is the app's too.
                poolBusy = ThreadPool.PendingWorkItemCount > 0 ? DateTime.UtcNow.Ticks : poolBusy;
                var last = new DateTime(Math.Max(Math.Max(UiThread.LastBusy.Ticks, Interlocked.Read(ref _lastHttpTicks)), poolBusy), DateTimeKind.Utc);
                if (UiThread.IsIdle && Volatile.Read(ref _httpCalls) == 0 && DateTime.UtcNow - last >= Quiet)
                {
                    return;
                }
                Thread.Sleep(10);
            }
        }

        void Event(string line)
        {
            lock (_events)
            {
                _events.Add(line);
            }
        }

        void Menu()
        {
            if (Application.Current.MainPage is FlyoutPage flyout)
            {
                flyout.IsPresented = !flyout.IsPresented;
            }
        }

        void Back()
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                PopupNavigation.Instance.PopAsync();
            }
            else
            {
                MainActivity.OnBackPressed();
            }
        }

        void Tap(string text)
        {
            // The topmost layer is drawn last, so the last match wins; an exact match of the text or of one of its
            // parts (a row's parts are joined by two spaces, as "(icon)  title") beats a partial one.
            var target = _taps.LastOrDefault(t => t.Text.Split(new[] { "  " }, StringSplitOptions.None).Any(p => string.Equals(p, text, StringComparison.OrdinalIgnoreCase))).Tap
                ?? _taps.LastOrDefault(t => t.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0).Tap;
            if (target == null)
            {
                Event("Nothing to tap: " + text);
                return;
            }
            target();
        }

        void Type(string rest)
        {
            var field = _fields.Where(f => rest.StartsWith(f.Name, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(f => f.Name.Length).FirstOrDefault();
            if (field.Type == null)
            {
                Event("No field: " + rest);
                return;
            }
            field.Type(rest.Substring(field.Name.Length).Trim());
        }

        /// <summary>
        /// Draws the page (title, toolbar, content), then the side menu and the popup above it, then the dialogs and
        /// what happened; remembers what can be tapped and typed into.
        /// </summary>
        string Draw()
        {
            _taps.Clear();
            _fields.Clear();
            _searchBars.Clear();
            var lines = new List<string>();
            var app = Application.Current;
            var root = app?.MainPage;
            var modal = root?.Navigation.ModalStack.LastOrDefault();
            var page = Shown(modal ?? root);
            if (page != null)
            {
                lines.Add("== " + page.Title + " ==");
                var toolbar = page.ToolbarItems.Concat((page.Parent as NavigationPage)?.ToolbarItems ?? Enumerable.Empty<ToolbarItem>()).ToList();
                if (toolbar.Count > 0)
                {
                    lines.Add(string.Join(" ", toolbar.Select(t => "[" + t.Text + "]")));
                    toolbar.ForEach(t => _taps.Add((t.Text, () => ((IMenuItemController)t).Activate())));
                }
                lines.AddRange(Lines(page));
            }
            if (modal == null && root is FlyoutPage flyout && flyout.IsPresented)
            {
                lines.Add("-- menu --");
                lines.AddRange(Lines(flyout.Flyout));
            }
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                lines.Add("-- popup " + popup.Title + " --");
                lines.AddRange(Lines(popup));
            }
            foreach (var notification in MainApplication.Notifications)
            {
                var text = $"{notification.Payload.Title}: {notification.Payload.Text}";
                lines.Add($"Notification ({notification.Parameters.Title}{(notification.Parameters.Vibrate ? ", vibrate" : "")}{(notification.Parameters.MakeLight ? ", light" : "")}) {text}");
                _taps.Add((text, () => MainApplication.OpenNotification(notification)));
            }
            lock (_events)
            {
                lines.AddRange(_events);
            }
            if (Dialogs.Open != null)
            {
                lines.Add(Dialogs.Open);
            }
            if (MainActivity.IsFinishing)
            {
                lines.Add("(the app is closed)");
            }
            return string.Join(Environment.NewLine, lines);
        }

        static Page Shown(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout:
                    return Shown(flyout.Detail);
                case IPageContainer<Page> container:
                    return Shown(container.CurrentPage);
                default:
                    return page;
            }
        }

        IEnumerable<string> Lines(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return Enumerable.Empty<string>();
            }
            switch (element)
            {
                case Label label:
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    AddTap(label, text);
                    return string.IsNullOrEmpty(text) ? Enumerable.Empty<string>() : new[] { text };
                case Image image:
                    var name = ImageName(image.Source);
                    AddTap(image, name);
                    return name == null ? Enumerable.Empty<string>() : new[] { "(" + name + ")" };
                case Button button:
                    _taps.Add((button.Text, () => RunIfEnabled(button, button.SendClicked)));
                    return new[] { "( " + button.Text + " )" };
                case SearchBar search:
                    _searchBars.Add(search);
                    return Field(search, search.Placeholder ?? search.StyleId, search.Text, v => search.Text = v);
                case Entry entry:
                    return Field(entry, entry.Placeholder ?? entry.StyleId, entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text, v => entry.Text = v);
                case TimePicker picker:
                    return Field(picker, picker.StyleId ?? "time", picker.Time.ToString(@"hh\:mm"), v => picker.Time = TimeSpan.Parse(v));
                case Switch toggle:
                    return new[] { toggle.IsToggled ? "[x]" : "[ ]" };
                case ActivityIndicator busy:
                    return busy.IsRunning ? new[] { "(busy)" } : Enumerable.Empty<string>();
                case ListView list:
                    return ListLines(list);
                case Grid grid:
                    return grid.Children.Where(c => c.IsVisible).GroupBy(Grid.GetRow).OrderBy(r => r.Key)
                        .Select(r => string.Join("  ", r.OrderBy(Grid.GetColumn).SelectMany(Lines))).Where(l => l.Length > 0).ToList();
                case StackLayout stack when stack.Orientation == StackOrientation.Horizontal:
                    var row = string.Join("  ", stack.Children.SelectMany(Lines));
                    return row.Length == 0 ? Enumerable.Empty<string>() : new[] { row };
                default:
                    return element.LogicalChildren.SelectMany(Lines).ToList();
            }
        }

        IEnumerable<string> ListLines(ListView list)
        {
            var lines = new List<string>();
            if (list.Header is Xamarin.Forms.View header)
            {
                lines.AddRange(Lines(header));
            }
            if (list.IsRefreshing)
            {
                lines.Add("(refreshing)");
            }
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var groups = list.IsGroupingEnabled ? Enumerable.Range(0, items.Count).Select(items.GetGroup).ToList() : new List<ITemplatedItemsList<Cell>> { items };
            for (int g = 0; g < groups.Count; g++)
            {
                if (list.IsGroupingEnabled)
                {
                    lines.Add("# " + CellText(groups[g].HeaderContent));
                }
                for (int i = 0; i < groups[g].Count; i++)
                {
                    var cell = groups[g][i];
                    var text = CellText(cell);
                    var (group, index) = (g, i);
                    lines.Add("- " + text);
                    _taps.Add((text, () => RunIfEnabled(list, () => list.NotifyRowTapped(group, index, cell))));
                }
            }
            return lines;
        }

        /// <summary>
        /// A cell's text: its view's lines on one row, a text cell's text and detail, or, for a cell the phone draws
        /// natively (no Forms view), its item's Name and DetailedText.
        /// </summary>
        string CellText(Cell cell)
        {
            switch (cell)
            {
                case ViewCell viewCell when viewCell.View != null:
                    return string.Join("  ", Lines(viewCell.View));
                case TextCell textCell:
                    return string.Join("  ", new[] { textCell.Text, textCell.Detail }.Where(t => !string.IsNullOrEmpty(t)));
                default:
                    var item = cell?.BindingContext;
                    var parts = new[] { "Name", "DetailedText" }.Select(p => item?.GetType().GetProperty(p)?.GetValue(item) as string);
                    return string.Join("  ", parts.Where(t => !string.IsNullOrEmpty(t)));
            }
        }

        static string ImageName(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return file.File;
                case UriImageSource uri when uri.Uri.Scheme.StartsWith("http"):
                    return uri.Uri.ToString();
                case UriImageSource uri:
                    return uri.Uri.GetLeftPart(UriPartial.Path).TrimEnd('/').Split('/').Last();
                default:
                    return source == null ? null : "image";
            }
        }

        void AddTap(Xamarin.Forms.View view, string text)
        {
            var gestures = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            if (text != null && gestures.Count > 0)
            {
                _taps.Add((text, () => RunIfEnabled(view, () => gestures.ForEach(g => g.SendTapped(view)))));
            }
        }

        /// <summary>
        /// A field is named by its placeholder, else by its x:Name.
        /// </summary>
        string[] Field(VisualElement view, string name, string text, Action<string> type)
        {
            name = name ?? "";
            _fields.Add((name, value => RunIfEnabled(view, () => type(value))));
            return new[] { $"[{name}: {text}]" };
        }

        void RunIfEnabled(VisualElement element, Action action)
        {
            if (element.IsEnabled)
            {
                action();
            }
            else
            {
                Event("Not enabled now");
            }
        }
    }
}
