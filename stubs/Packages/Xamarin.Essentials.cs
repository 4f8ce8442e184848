// Stand-in for the members of the NuGet package Xamarin.Essentials that NorrotecNative and
// NorrotecNativeDroid call. The served 1.8.1 netstandard build throws NotImplementedInReferenceAssemblyException
// in all of them: their working half is the phone's, so this is part of the device stand-in.
// Files live under the folder named by the environment variable NORROTEC_DEVICE_DIR (default
// ~/.norrotec-device), so tests get their own; SecureStorage is kept in a file there. Browser,
// Launcher and Share keep what they were asked (the device shows it). The device grants every
// permission it is asked for. Xamarin.Essentials.Platform (Init, OnRequestPermissionsResult,
// CurrentActivity) is Android-only and lives in stubs/Android; so does AppInfo.ShowSettingsUI's
// Android half, which Platform.Init installs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Newtonsoft.Json;

[assembly: InternalsVisibleTo("Stubs.Android")]

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        /// <summary>The phone's own folder: NORROTEC_DEVICE_DIR, or ~/.norrotec-device.</summary>
        internal static string DeviceDirectory
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("NORROTEC_DEVICE_DIR");
                if (string.IsNullOrWhiteSpace(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".norrotec-device");
                return Path.GetFullPath(dir);
            }
        }

        public static string AppDataDirectory => Directory.CreateDirectory(Path.Combine(DeviceDirectory, "files")).FullName;

        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(DeviceDirectory, "cache")).FullName;
    }

    /// <summary>Key / value pairs kept in secure_storage.json in the device folder.</summary>
    public static class SecureStorage
    {
        static readonly object s_sync = new object();

        static string FilePath => Path.Combine(Directory.CreateDirectory(FileSystem.DeviceDirectory).FullName, "secure_storage.json");

        public static Task<string> GetAsync(string key)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));

            lock (s_sync)
            {
                return Task.FromResult(Read().TryGetValue(key, out var value) ? value : null);
            }
        }

        public static Task SetAsync(string key, string value)
        {
            if (string.IsNullOrWhiteSpace(key))
                throw new ArgumentNullException(nameof(key));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            lock (s_sync)
            {
                var values = Read();
                values[key] = value;
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(values));
            }

            return Task.CompletedTask;
        }

        static Dictionary<string, string> Read()
        {
            return File.Exists(FilePath)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }
    }

    public static class Browser
    {
        /// <summary>Every address the app opened in the browser, in order.</summary>
        public static IList<string> Opened { get; } = new List<string>();

        public static Task OpenAsync(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
                throw new ArgumentNullException(nameof(uri));

            lock (Opened)
            {
                Opened.Add(uri);
            }

            return Task.CompletedTask;
        }
    }

    public static class Launcher
    {
        /// <summary>Every address the app handed to another app, in order.</summary>
        public static IList<string> Opened { get; } = new List<string>();

        public static Task OpenAsync(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
                throw new ArgumentNullException(nameof(uri));

            lock (Opened)
            {
                Opened.Add(uri);
            }

            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Title { get; set; }

        public string Subject { get; set; }

        public string Text { get; set; }

        public string Uri { get; set; }
    }

    public static class Share
    {
        /// <summary>
        /// Every text the app shared, as the share sheet hands it on: the text and the link, one
        /// a line.
        /// </summary>
        public static IList<string> Shared { get; } = new List<string>();

        public static Task RequestAsync(ShareTextRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));
            if (string.IsNullOrEmpty(request.Text) && string.IsNullOrEmpty(request.Uri))
                throw new ArgumentException("Both the Text and Uri are invalid. Make sure to include at least one of them in the request.");

            var items = new List<string>();
            if (!string.IsNullOrWhiteSpace(request.Text))
                items.Add(request.Text);
            if (!string.IsNullOrWhiteSpace(request.Uri))
                items.Add(request.Uri);

            lock (Shared)
            {
                Shared.Add(string.Join(Environment.NewLine, items));
            }

            return Task.CompletedTask;
        }
    }

    public static class AppInfo
    {
        public static string Name => "Obvetix";

        public static string VersionString => "1.0";

        public static string BuildString => "1";

        /// <summary>Opens the app's page in the phone's settings (set by Platform.Init in stubs/Android).</summary>
        internal static Action PlatformShowSettingsUI;

        public static void ShowSettingsUI()
        {
            PlatformShowSettingsUI();
        }
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string _devicePlatform;

        DevicePlatform(string devicePlatform)
        {
            _devicePlatform = devicePlatform;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform(nameof(Android));

        public static DevicePlatform iOS { get; } = new DevicePlatform(nameof(iOS));

        public bool Equals(DevicePlatform other) => _devicePlatform == other._devicePlatform;

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => _devicePlatform?.GetHashCode() ?? 0;

        public override string ToString() => _devicePlatform ?? string.Empty;

        public static bool operator ==(DevicePlatform left, DevicePlatform right) => left.Equals(right);

        public static bool operator !=(DevicePlatform left, DevicePlatform right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        public static DevicePlatform Platform => DevicePlatform.Android;

        public static string VersionString => "11";
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        /// <summary>In pixels.</summary>
        public double Width { get; }

        /// <summary>In pixels.</summary>
        public double Height { get; }

        /// <summary>Pixels per device-independent unit.</summary>
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>A 1080 x 1920 phone screen at density 3 (360 x 640 units).</summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920, 3);
    }

    public enum PermissionStatus
    {
        Unknown = 0,
        Denied = 1,
        Disabled = 2,
        Granted = 3,
        Restricted = 4
    }

    public static class Permissions
    {
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().CheckStatusAsync();
        }

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
        {
            return new TPermission().RequestAsync();
        }

        public abstract class BasePermission
        {
            public abstract Task<PermissionStatus> CheckStatusAsync();

            public abstract Task<PermissionStatus> RequestAsync();
        }

        /// <summary>A permission made of Android permissions; the device grants them all.</summary>
        public class BasePlatformPermission : BasePermission
        {
            public virtual (string androidPermission, bool isRuntime)[] RequiredPermissions => new (string, bool)[0];

            public override Task<PermissionStatus> CheckStatusAsync()
            {
                return Task.FromResult(PermissionStatus.Granted);
            }

            public override Task<PermissionStatus> RequestAsync()
            {
                return Task.FromResult(PermissionStatus.Granted);
            }
        }

        public class Camera : BasePlatformPermission
        {
        }

        public class Photos : BasePlatformPermission
        {
        }
    }
}
