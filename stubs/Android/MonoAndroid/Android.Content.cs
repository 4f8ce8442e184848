// Stands in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res:
// Context, Intent, the PackageManager (which reads the app's AndroidManifest.xml, shipped inside
// the app assembly) and the AssetManager (the app's Assets folder next to its assembly).
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";

        protected Context()
        {
        }

        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public abstract Context ApplicationContext { get; }

        public abstract PackageManager PackageManager { get; }

        public abstract string PackageName { get; }

        public abstract AssetManager Assets { get; }

        public abstract Java.Lang.Object GetSystemService(string name);

        public abstract void StartActivity(Intent intent);
    }

    /// <summary>A Context that hands every call to the application it belongs to.</summary>
    public class ContextWrapper : Context
    {
        protected ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        internal Application OwningApplication => this as Application ?? (this as Activity)?.Application;

        public override Context ApplicationContext => OwningApplication;

        public override PackageManager PackageManager => OwningApplication.Package;

        public override string PackageName => OwningApplication.Package.PackageName;

        public override AssetManager Assets => OwningApplication.AssetManager;

        public override Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case InputMethodService:
                    return OwningApplication.InputMethodManager;
                case LayoutInflaterService:
                    return new Android.Views.LayoutInflater(this);
                default:
                    // Any other service name gives null here, including services Android does
                    // provide.
                    return null;
            }
        }

        /// <summary>There are no other apps on the stand-in device: the intent is kept in ActivityThread.StartedActivities.</summary>
        public override void StartActivity(Intent intent)
        {
            ActivityThread.StartActivity(intent);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewDocument = 524288,
        [Obsolete("Use NewDocument")]
        ClearWhenTaskReset = 524288,
        ClearTop = 67108864,
        MultipleTask = 134217728,
        NewTask = 268435456,
        SingleTop = 536870912,
        NoHistory = 1073741824,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionMain = "android.intent.action.MAIN";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";

        readonly System.Collections.Generic.Dictionary<string, string> _extras = new System.Collections.Generic.Dictionary<string, string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public ActivityFlags Flags { get; private set; }

        public System.Collections.Generic.ICollection<string> Categories { get; } = new System.Collections.Generic.List<string>();

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent AddCategory(string category)
        {
            Categories.Add(category);
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            return _extras.TryGetValue(name, out var value) ? value : null;
        }

        public override string ToString()
        {
            return $"Intent {{ act={Action} dat={Data} flg=0x{(int)Flags:x} }}";
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    [Flags]
    public enum ConfigChanges
    {
        Orientation = 128,
        ScreenSize = 1024,
    }

    [Flags]
    public enum PackageInfoFlags
    {
        MetaData = 128,
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }

        public string VersionName { get; internal set; }

        public int VersionCode { get; internal set; }
    }

    /// <summary>Knows the one installed package: the app, as its AndroidManifest.xml describes it.</summary>
    public class PackageManager : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        readonly PackageInfo _app;

        internal PackageManager(Assembly appAssembly)
        {
            XDocument manifest;
            using (var stream = appAssembly.GetManifestResourceStream("AndroidManifest.xml"))
            {
                if (stream == null)
                    throw new InvalidOperationException("The app assembly " + appAssembly.GetName().Name + " has no AndroidManifest.xml.");
                manifest = XDocument.Load(stream);
            }
            var root = manifest.Root;
            _app = new PackageInfo
            {
                PackageName = (string)root.Attribute("package"),
                VersionName = (string)root.Attribute(XName.Get("versionName", AndroidNs)),
                VersionCode = int.Parse((string)root.Attribute(XName.Get("versionCode", AndroidNs)) ?? "0"),
            };
        }

        internal string PackageName => _app.PackageName;

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // The flags are ignored; the same info comes back whatever is asked for.
            if (packageName != _app.PackageName)
                throw new NameNotFoundException(packageName);
            return _app;
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's assets: the files under the Assets folder next to the app assembly.</summary>
    public class AssetManager : Java.Lang.Object
    {
        readonly string _root;

        internal AssetManager(Assembly appAssembly)
        {
            _root = Path.Combine(Path.GetDirectoryName(appAssembly.Location) ?? "", "Assets");
        }

        public Stream Open(string fileName)
        {
            // A missing asset throws .NET's FileNotFoundException or DirectoryNotFoundException,
            // not Java.IO.FileNotFoundException as in Xamarin.Android.
            return File.OpenRead(Path.Combine(_root, fileName));
        }
    }
}
