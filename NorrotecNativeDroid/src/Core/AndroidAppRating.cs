/*
 * Opens the app's store page so the user can rate it. RateApp builds a view intent for the fixed
 * store URL through GetRateIntent and starts it from the application context. Any failure along
 * that path is logged and not rethrown.
 */
using Android.Content;
using Norrotec.Native.APP;
using Norrotec.Native.Core;
using System;

namespace Norrotec.Native.Droid.Core
{
    public class AndroidAppRating : BaseClass, INorrotecAppRating
    {
        public AndroidAppRating() : base("AndroidAppRating") { }

        protected Intent GetRateIntent(string url)
        {
            return CoreUtility.ExecuteFunction("AndroidAppRating.GetRateIntent", () =>
            {
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                intent.AddFlags(ActivityFlags.NoHistory);
                intent.AddFlags(ActivityFlags.MultipleTask);
                // NewDocument only exists on API 21 and later. Older versions get the deprecated
                // ClearWhenTaskReset instead, with the obsolete warning suppressed around it.
                if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    intent.AddFlags(ActivityFlags.NewDocument);
                }
                else
                {
#pragma warning disable CS0618
                    intent.AddFlags(ActivityFlags.ClearWhenTaskReset);
#pragma warning restore CS0618
                }
                intent.SetFlags(ActivityFlags.ClearTop);
                intent.SetFlags(ActivityFlags.NewTask);
                return intent;
            });
        }

        public void RateApp()
        {
            ExecuteMethod("AndroidAppRating.RateApp", () =>
            {
                try
                {
                    var rateIntent = GetRateIntent(AppAssumptions.ANDROID_PLAYSTORE_INTENT_URL);
                    Android.App.Application.Context.StartActivity(rateIntent);
                }
                catch (Exception ex)
                {
                    // The exception is logged with the method name and swallowed, so a missing
                    // store app never reaches the caller.
                    LogError(ex, nameof(RateApp));
                }
            });
        }
    }
}
