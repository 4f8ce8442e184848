// Stands in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: LoadApplication makes the
// app Xamarin.Forms' current application and gives the window its content; the app's start
// (Application.SendStart) runs when the activity starts, and Back goes to the page on top first,
// as on Android.
using System;
using System.Linq;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        global::Xamarin.Forms.Application _application;
        bool _started;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected void LoadApplication(global::Xamarin.Forms.Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            global::Xamarin.Forms.Application.SetCurrentApplication(application);
            SetContentView(new FrameLayout(this));
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started && _application != null)
            {
                _started = true;
                _application.SendStart();
            }
        }

        /// <summary>The page on top (the last modal, else the main page) handles Back first; only when it does not, the activity does.</summary>
        public override void OnBackPressed()
        {
            var mainPage = _application?.MainPage;
            var topPage = mainPage?.Navigation.ModalStack.LastOrDefault() ?? mainPage;
            if (topPage != null && topPage.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }
}
