// Stand-in for the phone: plays Android's part for the app and no more. It starts AndroidApplication and
// MainActivity the way Android does (on one UI thread, through stubs/Android's ActivityThread hook), shows
// the screen as text (ScreenReader) and passes on the user's taps, typing, picks, Back, deep links and the
// photo the camera returns next. The console program (Program.cs) and the tests drive the same class.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Switch = Xamarin.Forms.Switch;

namespace Norrotec.StandIn.Device
{
    public sealed class Phone : IDisposable
    {
        private readonly ScreenReader _reader = new ScreenReader();
        private readonly HashSet<Page> _shownPages = new HashSet<Page>();
        private readonly System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, object> _focusHooked = new System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, object>();
        private readonly System.Runtime.CompilerServices.ConditionalWeakTable<View, object> _renderers = new System.Runtime.CompilerServices.ConditionalWeakTable<View, object>();
        private VisualElement _focused;
        private readonly Stopwatch _lastLayout = Stopwatch.StartNew();

        // What the app handed outside itself (there are no other apps on this phone): shown under the screen.
        private static readonly (string What, Func<System.Collections.IList> List)[] Outside =
        {
            ("the app opened", () => (System.Collections.IList)Android.App.ActivityThread.StartedActivities),
            ("the browser opened", () => (System.Collections.IList)Xamarin.Essentials.Browser.Opened),
            ("the app launched", () => (System.Collections.IList)Xamarin.Essentials.Launcher.Opened),
            ("the share sheet got", () => (System.Collections.IList)Xamarin.Essentials.Share.Shared),
        };

        private readonly int[] _outsideMarks = new int[Outside.Length];

        private Phone()
        {
            Ui = new UiThread();
            Ui.AfterWork = NextFrame;
            _reader.NativeButtonOf = NativeButtonOf;
            HttpWatch.Start();
        }

        public UiThread Ui { get; }

        public Android.App.Application Application { get; private set; }

        public Android.App.Activity Activity { get; private set; }

        /// <summary>The screen as last read (the numbers of tap/type/pick refer to it).</summary>
        public ScreenShot LastScreen { get; private set; }

        /// <summary>How long an action may take to settle before the screen is read anyway.</summary>
        public TimeSpan SettleTimeout { get; set; } = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Switches the phone on: Android creates the application, then launches MainActivity with the MAIN
        /// intent, or with a VIEW intent for <paramref name="deepLink"/>.
        /// </summary>
        /// <param name="apiUrl">Sets NORROTEC_API_URL (e.g. http://127.0.0.1:5080/api) when given.</param>
        /// <param name="deviceDir">Sets NORROTEC_DEVICE_DIR (the phone's storage) when given.</param>
        public static async Task<Phone> StartAsync(string apiUrl = null, string deviceDir = null, string deepLink = null)
        {
            if (apiUrl != null)
            {
                Environment.SetEnvironmentVariable("NORROTEC_API_URL", apiUrl);
            }
            if (deviceDir != null)
            {
                Directory.CreateDirectory(deviceDir);
                Environment.SetEnvironmentVariable("NORROTEC_DEVICE_DIR", deviceDir);
            }
            // The phone's locale, which Android gives the app's process as its culture.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("en-US");
            var phone = new Phone();
            try
            {
                await phone.LaunchAsync(deepLink);
            }
            catch
            {
                phone.Dispose();
                throw;
            }
            return phone;
        }

        private async Task LaunchAsync(string deepLink)
        {
            await Ui.Run(MarkShown);

            // Android: the process starts with Application.onCreate, then the launcher activity.
            await Ui.Run(() =>
            {
                var application = new Norrotec.Native.Droid.AndroidApplication();
                Application = application;
                Android.App.ActivityThread.CreateApplication(application);
            });
            await Ui.Run(() =>
            {
                var activity = new Norrotec.Native.Droid.MainActivity();
                Activity = activity;
                Android.App.ActivityThread.CreateActivity(activity, LaunchIntent(deepLink), null);
            });
            if (deepLink != null && IsOneLink(deepLink))
            {
                // AppsFlyer reads a OneLink from the launch intent once it has started.
                await Ui.Run(() => Com.Appsflyer.AppsFlyerLib.Instance.DeliverDeepLink(deepLink));
            }
            await SettleAsync();
        }

        /// <summary>The intent Android launches MainActivity with.</summary>
        private static Android.Content.Intent LaunchIntent(string deepLink)
        {
            if (string.IsNullOrWhiteSpace(deepLink))
            {
                var main = new Android.Content.Intent(Android.Content.Intent.ActionMain);
                main.AddCategory(Android.Content.Intent.CategoryLauncher);
                return main;
            }
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(deepLink));
            var value = DeepLinkValue(deepLink);
            if (value != null)
            {
                intent.PutExtra("DeepLinkValue", value);
            }
            return intent;
        }

        /// <summary>
        /// The "DeepLinkValue" extra a link carries: its deep_link_value (or DeepLinkValue) query parameter,
        /// else the host of an obvetix:// link (the value MainApp.ProcessDeepLink routes on, lower case).
        /// </summary>
        private static string DeepLinkValue(string link)
        {
            if (!Uri.TryCreate(link, UriKind.Absolute, out var uri))
            {
                return null;
            }
            foreach (var pair in uri.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = pair.Split('=', 2);
                var name = Uri.UnescapeDataString(parts[0]);
                if (parts.Length == 2 && (name.Equals("deep_link_value", StringComparison.OrdinalIgnoreCase) || name.Equals("DeepLinkValue", StringComparison.OrdinalIgnoreCase)))
                {
                    return Uri.UnescapeDataString(parts[1]).ToLowerInvariant();
                }
            }
            return uri.Scheme == "obvetix" && !string.IsNullOrEmpty(uri.Host) ? uri.Host.ToLowerInvariant() : null;
        }

        private static bool IsOneLink(string link)
        {
            return Uri.TryCreate(link, UriKind.Absolute, out var uri) && (uri.Scheme == "https" || uri.Scheme == "http") && uri.Host.Contains("onelink");
        }

        private static Acr.UserDialogs.StandInUserDialogs Dialogs => Acr.UserDialogs.UserDialogs.Instance as Acr.UserDialogs.StandInUserDialogs;

        #region Screen

        /// <summary>Waits until the app settles, then reads the screen.</summary>
        public async Task<string> ScreenAsync()
        {
            await SettleAsync();
            return await ReadAsync();
        }

        /// <summary>Reads the screen as it is now.</summary>
        public async Task<string> ReadAsync()
        {
            var shot = await Ui.RunQuiet(() =>
            {
                if (Activity != null && Activity.IsFinishing)
                {
                    return new ScreenShot { Text = "(MainActivity has finished: the app is closed)\n", Items = new List<ScreenItem>() };
                }
                if (NextFrame())
                {
                    Ui.MarkWork();
                }
                var screen = _reader.Read();
                foreach (var item in screen.Items)
                {
                    HookFocus(item.Element as VisualElement);
                }
                for (int o = 0; o < Outside.Length; o++)
                {
                    var list = Outside[o].List();
                    lock (list)
                    {
                        for (int i = Math.Min(_outsideMarks[o], list.Count); i < list.Count; i++)
                        {
                            screen.Text += "(" + Outside[o].What + " " + ScreenReader.OneLine(list[i]?.ToString()) + ")\n";
                        }
                    }
                }
                return screen;
            });
            LastScreen = shot;
            return shot.Text;
        }

        /// <summary>Reads the screen until it shows <paramref name="text"/>; fails with the last screen after the timeout.</summary>
        public async Task<string> WaitForAsync(string text, TimeSpan? timeout = null)
        {
            var deadline = Stopwatch.StartNew();
            var limit = timeout ?? SettleTimeout;
            while (true)
            {
                var screen = await ScreenAsync();
                if (screen.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return screen;
                }
                if (deadline.Elapsed > limit)
                {
                    throw new TimeoutException("The screen never showed \"" + text + "\":\n" + screen);
                }
                await Task.Delay(100);
            }
        }

        /// <summary>
        /// Waits until no request of the app to the server is open, no loading indicator shows (the loading
        /// dialog, a loading popup on top), and the UI thread has had nothing to do for a short while (longer
        /// while async work started on the UI thread is still running, unless a dialog waits for the user)
        /// or, when something keeps posting to it, the screen has stayed the same for 1.5 s; at most
        /// SettleTimeout.
        /// </summary>
        public async Task SettleAsync()
        {
            var clock = Stopwatch.StartNew();
            string lastLook = null;
            var lookedAt = TimeSpan.Zero;
            var steadySince = TimeSpan.Zero;
            while (clock.Elapsed < SettleTimeout)
            {
                await Task.Delay(25);
                if (Ui.OpenRequests > 0)
                {
                    continue;
                }
                var quiet = Ui.SinceLastWork;
                if (Ui.IsIdle && quiet >= TimeSpan.FromMilliseconds(200)
                    && (Ui.PendingOperations == 0 || Dialogs?.Current != null || quiet >= TimeSpan.FromMilliseconds(1500)))
                {
                    if (!await Ui.RunQuiet(ScreenReader.ShowsLoading))
                    {
                        return;
                    }
                    continue;
                }
                // Something keeps posting to the UI thread (an animation loop, a progress bar): the app
                // has settled when what the screen shows has not changed for a while.
                if (clock.Elapsed >= TimeSpan.FromMilliseconds(1500) && clock.Elapsed - lookedAt >= TimeSpan.FromMilliseconds(250))
                {
                    lookedAt = clock.Elapsed;
                    var look = await Ui.RunQuiet(() => ScreenReader.ShowsLoading() ? null : Steady(_reader.Read().Text));
                    if (look == null || look != lastLook)
                    {
                        lastLook = look;
                        steadySince = clock.Elapsed;
                    }
                    else if (clock.Elapsed - steadySince >= TimeSpan.FromMilliseconds(1500))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>The screen without what moves by itself (progress bars).</summary>
        private static string Steady(string screen)
        {
            return string.Join("\n", screen.Split('\n').Where(line => !line.TrimStart().StartsWith("progress ", StringComparison.Ordinal)));
        }

        #endregion

        #region Actions

        /// <summary>Taps numbered item <paramref name="number"/> of the last screen.</summary>
        public Task<string> TapAsync(int number) => ActAsync(() => Tap(Item(number)));

        /// <summary>Taps the first item of the current screen whose text is (or else contains) <paramref name="text"/>.</summary>
        public async Task<string> TapAsync(string text)
        {
            var item = await FindAsync(text);
            return await ActAsync(() => Tap(item));
        }

        /// <summary>Types into entry/editor <paramref name="number"/>; <paramref name="pressEnter"/> presses the keyboard's return key.</summary>
        public Task<string> TypeAsync(int number, string text, bool pressEnter = false) => ActAsync(() => Type(Item(number), text, pressEnter));

        /// <summary>Types into the field whose placeholder (or label before it) is <paramref name="name"/>.</summary>
        public async Task<string> TypeAsync(string name, string text, bool pressEnter = false)
        {
            var item = await FindAsync(name, ItemKind.Entry, ItemKind.Editor, ItemKind.Search);
            return await ActAsync(() => Type(item, text, pressEnter));
        }

        /// <summary>Chooses <paramref name="choice"/> in picker (or date/time picker, slider, stepper) <paramref name="number"/>.</summary>
        public Task<string> PickAsync(int number, string choice) => ActAsync(() => Pick(Item(number), choice));

        public async Task<string> PickAsync(string name, string choice)
        {
            var item = await FindAsync(name, ItemKind.Picker, ItemKind.Date, ItemKind.Time, ItemKind.Slider, ItemKind.Stepper);
            return await ActAsync(() => Pick(item, choice));
        }

        /// <summary>The Back key: closes an open dialog, else Android's back press to MainActivity.</summary>
        public Task<string> BackAsync() => ActAsync(() =>
        {
            var dialog = Dialogs?.Current;
            if (dialog != null)
            {
                CancelDialog(dialog);
                return;
            }
            Android.App.ActivityThread.BackPressed(Activity);
        });

        /// <summary>
        /// A link opened while the app runs, handed on as the phone would: a OneLink to AppsFlyer, an
        /// obvetix:// link to Braze's navigator.
        /// </summary>
        public Task<string> DeepLinkAsync(string url) => ActAsync(() =>
        {
            if (IsOneLink(url))
            {
                Com.Appsflyer.AppsFlyerLib.Instance.DeliverDeepLink(url);
            }
            else if (url.StartsWith("obvetix://", StringComparison.OrdinalIgnoreCase))
            {
                Com.Appboy.UI.AppboyNavigator.DeliverDeepLink(url);
            }
            else
            {
                throw new DeviceException("No app on the phone opens " + url);
            }
        });

        /// <summary>
        /// The web page open in the app posts <paramref name="text"/> to the app through its JavaScript bridge, as
        /// its script does once the user is done with it (e.g. the token of a solved reCAPTCHA): the object the
        /// WebView's renderer added with AddJavascriptInterface gets the text through its [JavascriptInterface]
        /// method. (Android calls it on its JavaBridge thread; here the UI thread runs it, so the phone sees
        /// the work it starts.)
        /// </summary>
        public Task<string> WebAsync(string text) => ActAsync(() =>
        {
            var webView = LastScreen.Top == null ? null : WebViews(LastScreen.Top).FirstOrDefault();
            if (webView == null)
            {
                throw new DeviceException("There is no web page on the screen.");
            }
            var bridge = ((NativeControlOf(webView) as Android.Webkit.WebView)?.JavascriptInterfaces.Values ?? Enumerable.Empty<Java.Lang.Object>())
                .SelectMany(o => o.GetType().GetMethods()
                    .Where(m => m.IsDefined(typeof(Android.Webkit.JavascriptInterfaceAttribute), true) && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(string) }))
                    .Select(m => (Target: o, Method: m)))
                .FirstOrDefault();
            if (bridge.Method == null)
            {
                throw new DeviceException("The web page on the screen has no JavaScript bridge to post to.");
            }
            bridge.Method.Invoke(bridge.Target, new object[] { text });
        });

        private static IEnumerable<WebView> WebViews(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return Enumerable.Empty<WebView>();
            }
            return element is WebView webView
                ? new[] { webView }
                : ((IElementController)element).LogicalChildren.SelectMany(WebViews);
        }

        /// <summary>The picture the camera (or gallery) returns next.</summary>
        public void Photo(string path)
        {
            var full = Path.GetFullPath(path);
            if (!File.Exists(full))
            {
                throw new DeviceException("No such file: " + full);
            }
            Plugin.Media.CrossMedia.NextPhotoPath = full;
        }

        private async Task<string> ActAsync(Action action)
        {
            if (LastScreen == null)
            {
                await ReadAsync();
            }
            await Ui.Run(() =>
            {
                MarkShown();
                action();
            });
            return await ScreenAsync();
        }

        /// <summary>Toasts and outside apps shown so far are gone from the screen once the user acts.</summary>
        private void MarkShown()
        {
            _reader.ToastMark = Dialogs?.Toasts.Count ?? 0;
            for (int o = 0; o < Outside.Length; o++)
            {
                _outsideMarks[o] = Outside[o].List().Count;
            }
        }

        private ScreenItem Item(int number)
        {
            var items = LastScreen?.Items ?? new List<ScreenItem>();
            if (number < 1 || number > items.Count)
            {
                throw new DeviceException("There is no [" + number + "] on the screen.");
            }
            return items[number - 1];
        }

        private async Task<ScreenItem> FindAsync(string text, params ItemKind[] kinds)
        {
            var screen = await ScreenAsync();
            var items = LastScreen.Items.Where(i => kinds.Length == 0 || kinds.Contains(i.Kind)).ToList();
            var wanted = ScreenReader.OneLine(text);
            var found = items.FirstOrDefault(i => string.Equals(i.Text, wanted, StringComparison.OrdinalIgnoreCase))
                ?? items.FirstOrDefault(i => i.Text != null && i.Text.IndexOf(wanted, StringComparison.OrdinalIgnoreCase) >= 0);
            if (found == null)
            {
                throw new DeviceException("Nothing on the screen reads \"" + text + "\":\n" + screen);
            }
            return found;
        }

        private void Tap(ScreenItem item)
        {
            if (!item.IsEnabled)
            {
                return;
            }
            if (TakesNoInput(item.Element))
            {
                // The touch goes through to the view beneath: the nearest one around it that takes taps.
                for (var e = item.Element.Parent; e != null; e = e.Parent)
                {
                    if (e is View under && ScreenReader.TapOf(under) != null && !TakesNoInput(under))
                    {
                        ScreenReader.TapOf(under).SendTapped(under);
                        break;
                    }
                }
                return;
            }
            switch (item.Kind)
            {
                case ItemKind.Button:
                    if (item.Element is Button button)
                    {
                        button.SendPressed();
                        button.SendReleased();
                        button.SendClicked();
                    }
                    else if (item.Element is ImageButton imageButton)
                    {
                        imageButton.SendPressed();
                        imageButton.SendReleased();
                        imageButton.SendClicked();
                    }
                    break;
                case ItemKind.Tap:
                    var view = (View)item.Element;
                    ScreenReader.TapOf(view)?.SendTapped(view);
                    break;
                case ItemKind.Link:
                    item.Span.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault()?.SendTapped((View)item.Element);
                    break;
                case ItemKind.Entry:
                case ItemKind.Editor:
                case ItemKind.Search:
                case ItemKind.Picker:
                case ItemKind.Date:
                case ItemKind.Time:
                    SetFocus((VisualElement)item.Element);
                    break;
                case ItemKind.Switch:
                    var toggle = (Switch)item.Element;
                    toggle.IsToggled = !toggle.IsToggled;
                    break;
                case ItemKind.CheckBox:
                    var checkBox = (CheckBox)item.Element;
                    checkBox.IsChecked = !checkBox.IsChecked;
                    break;
                case ItemKind.Radio:
                    ((RadioButton)item.Element).IsChecked = true;
                    break;
                case ItemKind.Slider:
                case ItemKind.Stepper:
                    throw new DeviceException("Use pick to set a value on [" + item.Number + "].");
                case ItemKind.Row:
                    var listView = (ListView)item.Element;
                    if (item.GroupIndex >= 0)
                    {
                        listView.NotifyRowTapped(item.GroupIndex, item.Index, item.Cell);
                    }
                    else
                    {
                        listView.NotifyRowTapped(item.Index, item.Cell);
                    }
                    break;
                case ItemKind.Item:
                    var selectable = (SelectableItemsView)item.Element;
                    if (selectable.SelectionMode == SelectionMode.Multiple)
                    {
                        var selected = selectable.SelectedItems.ToList();
                        if (!selected.Remove(item.Item))
                        {
                            selected.Add(item.Item);
                        }
                        selectable.UpdateSelectedItems(selected);
                    }
                    else
                    {
                        selectable.SelectedItem = item.Item;
                    }
                    break;
                case ItemKind.Tab:
                    var tab = (Page)item.Element;
                    ((TabbedPage)tab.Parent).CurrentPage = tab;
                    break;
                case ItemKind.Toolbar:
                    ((IMenuItemController)item.Element).Activate();
                    break;
                case ItemKind.DialogButton:
                    Dialogs?.Current?.Answer(item.Index);
                    break;
                case ItemKind.NativeButton:
                    _reader.NativeButton(item)?.PerformClick();
                    break;
                case ItemKind.Background:
                    _ = ((Rg.Plugins.Popup.Pages.PopupPage)item.Element).SendBackgroundClick();
                    break;
            }
        }

        /// <summary>InputTransparent, itself or through a layout around it that passes it on.</summary>
        private static bool TakesNoInput(Element element)
        {
            for (var e = element; e != null; e = e.Parent)
            {
                if (e is VisualElement visual && visual.InputTransparent && (e == element || (e as Layout)?.CascadeInputTransparent != false))
                {
                    return true;
                }
            }
            return false;
        }

        private void Type(ScreenItem item, string text, bool pressEnter)
        {
            var element = item.Element as InputView;
            if (element == null)
            {
                throw new DeviceException("[" + item.Number + "] is not a text field.");
            }
            if (!item.IsEnabled || TakesNoInput(element))
            {
                return;
            }
            if (element.MaxLength >= 0 && text.Length > element.MaxLength)
            {
                text = text.Substring(0, element.MaxLength);
            }
            SetFocus(element);
            element.Text = text;
            if (pressEnter)
            {
                switch (element)
                {
                    case Entry entry:
                        entry.SendCompleted();
                        break;
                    case Editor editor:
                        editor.SendCompleted();
                        break;
                    case SearchBar searchBar:
                        searchBar.OnSearchButtonPressed();
                        break;
                }
            }
            ClearFocus(element);
        }

        private void Pick(ScreenItem item, string choice)
        {
            if (!item.IsEnabled || TakesNoInput(item.Element))
            {
                return;
            }
            switch (item.Element)
            {
                case Picker picker:
                    var items = picker.Items;
                    int index = IndexOf(items, choice);
                    if (index < 0)
                    {
                        throw new DeviceException("Picker [" + item.Number + "] has no \"" + choice + "\": " + string.Join(" | ", items));
                    }
                    SetFocus(picker);
                    picker.SelectedIndex = index;
                    ClearFocus(picker);
                    break;
                case DatePicker datePicker:
                    var date = DateTime.Parse(choice, CultureInfo.InvariantCulture);
                    SetFocus(datePicker);
                    datePicker.Date = date.Date;
                    ClearFocus(datePicker);
                    break;
                case TimePicker timePicker:
                    var time = TimeSpan.Parse(choice, CultureInfo.InvariantCulture);
                    SetFocus(timePicker);
                    timePicker.Time = time;
                    ClearFocus(timePicker);
                    break;
                case Slider slider:
                    slider.Value = double.Parse(choice, CultureInfo.InvariantCulture);
                    break;
                case Stepper stepper:
                    stepper.Value = double.Parse(choice, CultureInfo.InvariantCulture);
                    break;
                default:
                    throw new DeviceException("[" + item.Number + "] has nothing to pick from.");
            }
        }

        private static int IndexOf(IList<string> items, string choice)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (string.Equals(items[i]?.Trim(), choice.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null && items[i].IndexOf(choice.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Back on an open dialog: Android cancels it (an alert is acknowledged, a confirmation refused).</summary>
        private static void CancelDialog(Acr.UserDialogs.PendingDialog dialog)
        {
            dialog.Cancel();
        }

        #endregion

        #region What Android's views do for Xamarin.Forms

        /// <summary>
        /// Keyboard focus as the platform gives it: the element's IsFocused turns true (Focused event), and
        /// the element focused before loses it.
        /// </summary>
        private void SetFocus(VisualElement element)
        {
            if (_focused != null && _focused != element)
            {
                ClearFocus(_focused);
            }
            _focused = element;
            ((IVisualElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
        }

        private void ClearFocus(VisualElement element)
        {
            if (_focused == element)
            {
                _focused = null;
            }
            ((IVisualElementController)element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
        }

        /// <summary>The native control of an app view when that is a button.</summary>
        private Android.Widget.Button NativeButtonOf(View view) => NativeControlOf(view) as Android.Widget.Button;

        /// <summary>
        /// The renderer Android builds for an app view that has one exported (once per view, when it is
        /// first on the screen, or first used); its native control.
        /// </summary>
        private object NativeControlOf(View view)
        {
            if (!_renderers.TryGetValue(view, out var renderer))
            {
                try
                {
                    renderer = Xamarin.Forms.Internals.Registrar.Registered.GetHandlerTypeForObject(view) == null
                        ? null
                        : Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(view, Activity);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("[device] no renderer for " + view.GetType().Name + ": " + e.Message);
                    renderer = null;
                }
                _renderers.Add(view, renderer);
            }
            return renderer?.GetType().GetProperty("Control")?.GetValue(renderer);
        }

        /// <summary>Answers the app's own Focus()/Unfocus() calls on a field, as its renderer would.</summary>
        private void HookFocus(VisualElement element)
        {
            if (element == null || _focusHooked.TryGetValue(element, out _))
            {
                return;
            }
            _focusHooked.Add(element, null);
            element.FocusChangeRequested += (sender, args) =>
            {
                if (args.Focus)
                {
                    SetFocus(element);
                }
                else
                {
                    ClearFocus(element);
                }
                args.Result = true;
            };
        }

        /// <summary>
        /// What Android does for the app's views between two messages of the UI thread: pages that came on
        /// the screen get SendAppearing and pages that left it SendDisappearing, as the renderers do (both
        /// are no-ops when repeated); then the pages on the screen are laid out (at least every 100 ms, and
        /// whenever pages change). True when anything was done.
        /// </summary>
        private bool NextFrame()
        {
            List<Page> now;
            try
            {
                now = ScreenReader.VisiblePageChain();
                now.AddRange(Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[device] could not read the pages: " + e.Message);
                return false;
            }
            var gone = _shownPages.Where(p => !now.Contains(p)).Reverse().ToList();
            var come = now.Where(p => !_shownPages.Contains(p)).ToList();
            bool changed = gone.Count > 0 || come.Count > 0;
            if (changed)
            {
                _shownPages.Clear();
                foreach (var page in now)
                {
                    _shownPages.Add(page);
                }
                foreach (var page in gone)
                {
                    Guard(page.SendDisappearing);
                }
                foreach (var page in come)
                {
                    Guard(page.SendAppearing);
                }
            }
            if (changed || _lastLayout.ElapsedMilliseconds >= 100)
            {
                _lastLayout.Restart();
                // The outermost pages: the main (or top modal) page and the popups.
                changed |= _reader.LayOut(now.Where(p => !(p.Parent is Page parent && now.Contains(parent))).ToList());
            }
            return changed;
        }

        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                lock (Ui.Errors)
                {
                    Ui.Errors.Add(e);
                }
                Console.Error.WriteLine("[device] uncaught exception on the main thread: " + e);
            }
        }

        #endregion

        /// <summary>Switches the phone off: closes what is open and stops the UI thread.</summary>
        public void Dispose()
        {
            try
            {
                Ui.Run(() =>
                {
                    var dialog = Dialogs?.Current;
                    if (dialog != null)
                    {
                        CancelDialog(dialog);
                    }
                    return Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0
                        ? Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAllAsync(false)
                        : Task.CompletedTask;
                }).Unwrap().Wait(TimeSpan.FromSeconds(2));
            }
            catch (Exception)
            {
                // Switching off goes on regardless.
            }
            Ui.Dispose();
        }
    }

    /// <summary>A user action the phone cannot carry out (no such item, no such file ...).</summary>
    public sealed class DeviceException : Exception
    {
        public DeviceException(string message) : base(message)
        {
        }
    }

    /// <summary>Counts the HTTP requests in flight that the app on a phone started (per UI thread).</summary>
    internal static class HttpWatch
    {
        private static int _started;

        public static void Start()
        {
            if (Interlocked.Exchange(ref _started, 1) == 1)
            {
                return;
            }
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(listener =>
            {
                if (listener.Name == "HttpHandlerDiagnosticListener")
                {
                    listener.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                    {
                        // Start and Stop are reported in the request's own flow, which carries the UI
                        // thread that started it.
                        if (e.Key == "System.Net.Http.HttpRequestOut.Start")
                        {
                            UiThread.Current?.RequestStarted();
                        }
                        else if (e.Key == "System.Net.Http.HttpRequestOut.Stop")
                        {
                            UiThread.Current?.RequestEnded();
                        }
                    }), (name, a, b) => name.StartsWith("System.Net.Http.HttpRequestOut", StringComparison.Ordinal));
                }
            }));
        }

        private sealed class Observer<T> : IObserver<T>
        {
            private readonly Action<T> _next;

            public Observer(Action<T> next)
            {
                _next = next;
            }

            public void OnCompleted()
            {
            }

            public void OnError(Exception error)
            {
            }

            public void OnNext(T value) => _next(value);
        }
    }
}
