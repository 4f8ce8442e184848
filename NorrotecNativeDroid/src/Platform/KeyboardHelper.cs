/*
 * Android IKeyboardHelper registered with the Xamarin.Forms dependency service; it hides the soft
 * keyboard for whichever view has focus in the current activity.
 */
using Android.App;
using Android.Content;
using Plugin.CurrentActivity;
using Norrotec.Native.Core;
using Norrotec.Native.Helpers;

[assembly: Xamarin.Forms.Dependency(typeof(Norrotec.Native.Droid.Platform.KeyboardHelper))]

namespace Norrotec.Native.Droid.Platform
{
    public class KeyboardHelper : IKeyboardHelper
    {
        public bool HideKeyboardAndUnfocus()
        {
            return CoreUtility.ExecuteFunction<bool>("KeyboardHelper.HideKeyboardAndUnfocus", () =>
            {
                Activity activity = CrossCurrentActivity.Current.Activity;

                if (activity.CurrentFocus != null)
                {
                    var inputMethodManager = (Android.Views.InputMethods.InputMethodManager) activity.GetSystemService(Context.InputMethodService);
                    // A flags value of 0 requests a plain hide with no extra conditions.
                    inputMethodManager.HideSoftInputFromWindow(activity.CurrentFocus.ApplicationWindowToken, 0);
                    return true;
                }
                
                // False when no view has focus, so no hide request is sent.
                return false;
            });
        }
    }
}
