// Stands in for Xamarin.Forms.Platform.Android's Forms.Init: installs Xamarin.Forms' platform
// services for the stand-in device (main-thread dispatch on the device's one UI thread, timers and
// the animation ticker, named font sizes, the platform name "Android", Device.Info, the system
// styles) and registers the ExportRenderer / ExportCell / ExportImageSourceHandler, ExportEffect
// and Dependency attributes of the loaded assemblies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Util;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>Must run on the UI thread: its SynchronizationContext becomes the main thread of Xamarin.Forms.</summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new AndroidPlatformServices(activity, SynchronizationContext.Current, Thread.CurrentThread);
            Device.Info = new AndroidDeviceInfo(activity);
            // Always Phone; Xamarin.Forms on Android picks Tablet when the smallest screen width
            // is 600 dp or more.
            Device.SetIdiom(TargetIdiom.Phone);
            Ticker.SetDefault(null);

            if (!IsInitialized)
            {
                DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
                // Android loads every assembly of the app at start; here Xamarin.Forms.Xaml may not be loaded yet, and its
                // [Dependency] ResourcesLoader is what ResourceDictionary Source="/Styles/..." needs.
                Registrar.ExtraAssemblies = new[] { typeof(Xamarin.Forms.Xaml.Extensions).Assembly };
                Registrar.RegisterAll(new[]
                {
                    typeof(ExportRendererAttribute),
                    typeof(ExportCellAttribute),
                    typeof(ExportImageSourceHandlerAttribute),
                });
            }

            IsInitialized = true;
        }

        class AndroidPlatformServices : IPlatformServices
        {
            static readonly HttpClient HttpClient = new HttpClient();

            readonly Context _context;
            readonly SynchronizationContext _mainContext;
            readonly Thread _mainThread;

            public AndroidPlatformServices(Context context, SynchronizationContext mainContext, Thread mainThread)
            {
                _context = context;
                _mainContext = mainContext ?? throw new InvalidOperationException("Forms.Init must run on the UI thread, which has a SynchronizationContext.");
                _mainThread = mainThread;
            }

            public bool IsInvokeRequired => Thread.CurrentThread != _mainThread;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always Light; Xamarin.Forms on Android reads the night mode from the device's
            /// configuration.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action)
            {
                _mainContext.Post(_ => action(), null);
            }

            public Ticker CreateTicker()
            {
                return new AndroidTicker(_mainContext);
            }

            public Assembly[] GetAssemblies()
            {
                return AppDomain.CurrentDomain.GetAssemblies();
            }

            public string GetHash(string input)
            {
                using (var sha = SHA256.Create())
                    return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                    return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
            }

            static string ToHex(byte[] bytes)
            {
                var builder = new StringBuilder(bytes.Length * 2);
                foreach (var b in bytes)
                    builder.Append(b.ToString("x2"));
                return builder.ToString();
            }

            /// <summary>The sizes Xamarin.Forms uses on Android, in scaled pixels.</summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                // Ignores useOldSizes; Xamarin.Forms gives its smaller, older sizes when that flag
                // is set.
                switch (size)
                {
                    case NamedSize.Micro:
                        return 10;
                    case NamedSize.Small:
                        return 14;
                    case NamedSize.Medium:
                        return 17;
                    case NamedSize.Large:
                        return 22;
                    case NamedSize.Body:
                        return 16;
                    case NamedSize.Caption:
                        return 12;
                    case NamedSize.Header:
                        return 96;
                    case NamedSize.Title:
                        return 24;
                    case NamedSize.Subtitle:
                        return 16;
                    default:
                        return 14;
                }
            }

            public Color GetNamedColor(string name)
            {
                // Always Color.Default; Xamarin.Forms on Android maps the named platform colors to
                // Android color resources.
                return Color.Default;
            }

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                var response = await HttpClient.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            }

            public IIsolatedStorageFile GetUserStoreForApplication()
            {
                return new AppStorage(Xamarin.Essentials.FileSystem.AppDataDirectory);
            }

            /// <summary>As on Android: asks for an activity that views the URI (see ActivityThread.StartedActivities).</summary>
            public void OpenUriAction(Uri uri)
            {
                var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.OriginalString));
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                _context.StartActivity(intent);
            }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => _mainContext.Post(__ =>
                {
                    if (callback())
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else
                        timer.Dispose();
                }, null), null, interval, Timeout.InfiniteTimeSpan);
            }

            public void QuitApplication()
            {
                (_context as Android.App.Activity)?.Finish();
            }

            /// <summary>There is no native view to measure: text is taken at about half an em per character, wrapped to the width given.</summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                string text = null;
                if (view is Label label)
                    text = label.Text ?? label.FormattedText?.ToString();
                else if (view is Button button)
                    text = button.Text;
                else if (view is Entry entry)
                    text = string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text;
                else if (view is Editor editor)
                    text = string.IsNullOrEmpty(editor.Text) ? editor.Placeholder : editor.Text;

                // Any view other than a Label, Button, Entry or Editor, and any such view with no
                // text, gets a zero size, where Xamarin.Forms would measure the native view. For
                // text, 10 characters at size 14 give 70 by 16.8; in a width of 50 that wraps to 2
                // lines, giving 50 by 33.6.
                if (text == null)
                    return new SizeRequest(new Size(0, 0));

                var fontSize = (view as IFontElement)?.FontSize ?? 14;
                if (fontSize <= 0)
                    fontSize = 14;
                var lineHeight = fontSize * 1.2;
                var textWidth = Math.Max(1, text.Length) * fontSize * 0.5;
                if (double.IsInfinity(widthConstraint) || textWidth <= widthConstraint)
                    return new SizeRequest(new Size(textWidth, lineHeight));
                var lines = Math.Ceiling(textWidth / Math.Max(1, widthConstraint));
                return new SizeRequest(new Size(widthConstraint, lines * lineHeight));
            }
        }

        /// <summary>Ticks Xamarin.Forms animations about 60 times a second on the UI thread.</summary>
        class AndroidTicker : Ticker
        {
            readonly SynchronizationContext _mainContext;
            Timer _timer;

            public AndroidTicker(SynchronizationContext mainContext)
            {
                _mainContext = mainContext;
            }

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => _mainContext.Post(__ => SendSignals(), null), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        /// <summary>The screen as Xamarin.Forms sees it: the display's pixels and density, portrait.</summary>
        class AndroidDeviceInfo : DeviceInfo
        {
            readonly Size _pixelScreenSize;
            readonly Size _scaledScreenSize;
            readonly double _scalingFactor;

            public AndroidDeviceInfo(Context context)
            {
                var metrics = new DisplayMetrics();
                ((Android.App.Activity)context).WindowManager.DefaultDisplay.GetMetrics(metrics);
                _scalingFactor = metrics.Density;
                _pixelScreenSize = new Size(metrics.WidthPixels, metrics.HeightPixels);
                _scaledScreenSize = new Size(metrics.WidthPixels / _scalingFactor, metrics.HeightPixels / _scalingFactor);
                // Fixed to portrait; Xamarin.Forms on Android takes the orientation from the
                // device configuration and updates it when it changes.
                CurrentOrientation = DeviceOrientation.Portrait;
            }

            public override Size PixelScreenSize => _pixelScreenSize;

            public override Size ScaledScreenSize => _scaledScreenSize;

            public override double ScalingFactor => _scalingFactor;
        }

        /// <summary>The device styles (Device.Styles keys) with Android's text sizes.</summary>
        class ResourcesProvider : ISystemResourcesProvider
        {
            ResourceDictionary _dictionary;

            public IResourceDictionary GetSystemResources()
            {
                if (_dictionary == null)
                {
                    // Sets only font sizes; Xamarin.Forms on Android builds these styles from the
                    // theme's text appearances.
                    _dictionary = new ResourceDictionary
                    {
                        [Device.Styles.TitleStyleKey] = TextStyle(20),
                        [Device.Styles.SubtitleStyleKey] = TextStyle(16),
                        [Device.Styles.BodyStyleKey] = TextStyle(14),
                        [Device.Styles.CaptionStyleKey] = TextStyle(12),
                        [Device.Styles.ListItemTextStyleKey] = TextStyle(16),
                        [Device.Styles.ListItemDetailTextStyleKey] = TextStyle(14),
                    };
                }
                return _dictionary;
            }

            static Style TextStyle(double fontSize)
            {
                return new Style(typeof(Label))
                {
                    Setters = { new Setter { Property = Label.FontSizeProperty, Value = fontSize } },
                };
            }
        }

        /// <summary>The app's own storage folder (its data directory on the device).</summary>
        class AppStorage : IIsolatedStorageFile
        {
            readonly string _root;

            public AppStorage(string root)
            {
                _root = root;
            }

            string Full(string path) => Path.Combine(_root, path);

            public Task CreateDirectoryAsync(string path)
            {
                Directory.CreateDirectory(Full(path));
                return Task.FromResult(true);
            }

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
        }
    }
}
