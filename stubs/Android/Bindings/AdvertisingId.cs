// Stands in for Google Play services' ads identifier (Google.Ads.Identifier.AdvertisingIdClient):
// the device's advertising id is generated once and kept in the device folder (NORROTEC_DEVICE_DIR,
// default ~/.norrotec-device), so it stays the same across app starts.
using System;
using System.IO;
using Android.Content;

namespace Google.Ads.Identifier
{
    public class AdvertisingIdClient : Java.Lang.Object
    {
        static readonly object Lock = new object();

        public static Info GetAdvertisingIdInfo(Context context)
        {
            var deviceDir = Environment.GetEnvironmentVariable("NORROTEC_DEVICE_DIR");
            if (string.IsNullOrEmpty(deviceDir))
                deviceDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".norrotec-device");
            var idFile = Path.Combine(deviceDir, "advertising_id");
            lock (Lock)
            {
                if (!File.Exists(idFile))
                {
                    Directory.CreateDirectory(deviceDir);
                    File.WriteAllText(idFile, Guid.NewGuid().ToString());
                }
                return new Info(File.ReadAllText(idFile).Trim());
            }
        }

        public class Info : Java.Lang.Object
        {
            public Info(string id)
            {
                Id = id;
            }

            public string Id { get; }
        }
    }
}
