// Stands in for the AndroidX.Core binding: NotificationManagerCompat (whether the user lets the app
// post notifications: on by default, as on Android before 13) and ContextCompat.GetDrawable.
using Android.Content;
using Android.Graphics.Drawables;

namespace AndroidX.Core.App
{
    public class NotificationManagerCompat : Java.Lang.Object
    {
        /// <summary>The user's notification setting for the app (the device's settings screen may turn it off).</summary>
        public static bool NotificationsEnabled { get; set; } = true;

        NotificationManagerCompat()
        {
        }

        public static NotificationManagerCompat From(Context context)
        {
            return new NotificationManagerCompat();
        }

        public bool AreNotificationsEnabled()
        {
            return NotificationsEnabled;
        }
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>The app's drawables are not compiled here; each is a drawable with no size of its own.</summary>
        public static Drawable GetDrawable(Context context, int id)
        {
            return new Drawable();
        }
    }
}
