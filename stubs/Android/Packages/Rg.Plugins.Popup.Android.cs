// Stands in for the Android-only part of the Rg.Plugins.Popup package (Rg.Plugins.Popup.Popup):
// Init, and SendBackPressed, which lets the popup on top handle Back first. The popup stack itself
// is the Rg.Plugins.Popup stand-in in stubs/Packages.
using System;
using System.Linq;
using Android.Content;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>A new activity has a new window: popups shown in an earlier one are gone.</summary>
        public static void Init(Context context)
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAllAsync(false);
        }

        /// <summary>
        /// Back with a popup open goes to the top popup: it closes unless its OnBackButtonPressed
        /// keeps it. With no popup open the given handler runs. Returns whether a popup took it.
        /// </summary>
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var popupNavigation = PopupNavigation.Instance;
            if (popupNavigation.PopupStack.Count > 0)
            {
                var lastPage = popupNavigation.PopupStack.Last();
                if (!lastPage.SendBackButtonPressed())
                    Device.BeginInvokeOnMainThread(async () => await popupNavigation.RemovePageAsync(lastPage));
                return true;
            }
            backPressedHandler?.Invoke();
            return false;
        }
    }
}
