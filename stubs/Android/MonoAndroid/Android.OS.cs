// Stands in for Mono.Android's Android.OS: saved-state Bundle, the window token IBinder and the
// platform version (Build.VERSION.SdkInt) of the stand-in device.
namespace Android.OS
{
    /// <summary>Saved instance state; the stand-in device keeps none, so OnCreate always gets null.</summary>
    public class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder
    {
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in device runs Android 11.</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.R;
        }
    }
}
