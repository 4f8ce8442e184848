using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Norrotec.Native.Core;

namespace Norrotec.Native.Droid
{
    public static class ActivityExtensions
    {
        /// <summary>
        /// Closes the soft keyboard of the window the given view belongs to.
        /// </summary>
        public static void HideKeyboard(this Activity activity, View view)
        {
            CoreUtility.ExecuteMethod("ActivityExtensions.HideKeyboard", () =>
            {
                var inputMethodManager = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(view.WindowToken, 0);
            });
        }
    }
}
