/*
 * Renders the shared FacebookLoginButton as the native Facebook LoginButton. On first element
 * change it inflates the button from a layout resource, or constructs one if inflation gives
 * nothing. It then applies a scaled Facebook icon, the element's font and size, and its
 * permissions. A callback registered on the Facebook LoginManager with the activity's shared
 * callback manager forwards login cancel, error and success to the element's commands on the UI
 * thread. Dispose unregisters through the same callback manager, and exceptions in both paths are
 * logged rather than thrown.
 */
using System;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Login.Widget;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using Android.Content;
using Android.Widget;
using Xamarin.Essentials;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using Android.Views;
using Java.Lang;
using Object = Java.Lang.Object;
using Android.Graphics;
using Xamarin.Facebook.AppEvents;
using Norrotec.Native.Controls.Buttons;
using Norrotec.Native.Droid.Renderer;
using Norrotec.Native.Core;

[assembly: ExportRenderer(typeof(FacebookLoginButton), typeof(FacebookLoginButtonRenderer))]

namespace Norrotec.Native.Droid.Renderer
{
    public class FacebookLoginButtonRenderer : ViewRenderer
    {
        private Context _context;
        private bool _disposed = false;

        public FacebookLoginButtonRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            try
            {
                // Control is null only until SetNativeControl runs, so the native button and its
                // callback are set up at most once per renderer.
                if (Control == null)
                {
                    if (e.NewElement is FacebookLoginButton button)
                    {
                        Xamarin.Facebook.Login.Widget.LoginButton facebookButton = null;
                        if (_context.GetSystemService(Context.LayoutInflaterService) is LayoutInflater inflater)
                        {
                            facebookButton = inflater.Inflate(Resource.Layout.FacebookLoginButton, null, true) as Xamarin.Facebook.Login.Widget.LoginButton;
                        }

                        // Falls back to a code-built LoginButton when the inflater is unavailable
                        // or the inflated root is not a LoginButton.
                        if (facebookButton == null)
                        {
                            facebookButton = new Xamarin.Facebook.Login.Widget.LoginButton(_context);
                        }

                        // The icon's bounds are scaled from its intrinsic size and truncated. For
                        // example, a 24×24 drawable becomes 34×34 (24 × 1.45 = 34.8).
                        float scale = 1.45f;
                        var icon = ContextCompat.GetDrawable(_context, Resource.Drawable.fb_facebook_color);
                        if (icon != null)
                        {
                            icon.SetBounds(0, 0, (int)(icon.IntrinsicWidth * scale), (int)(icon.IntrinsicHeight * scale));
                            // SetCompoundDrawables uses the explicit bounds set above, so the
                            // scaled size takes effect. The drawable goes on the left.
                            facebookButton.SetCompoundDrawables(icon, null, null, null);
                        }

                        Font secondButtonTextSize = button.ButtonFont;
                        float thirdButtonTextSize = button.ButtonFontSize;
                        var typeface = secondButtonTextSize.ToTypeface();
                        // The button keeps its default typeface if the element's font gives no
                        // typeface.
                        if (typeface != null)
                            facebookButton.Typeface = typeface;
                        facebookButton.TextSize = thirdButtonTextSize;
                        facebookButton.TextAlignment = Android.Views.TextAlignment.Center;

                        facebookButton.SetPermissions(button.Permissions);

                        // The callback keeps a reference to the element so that login results can
                        // reach its commands.
                        LoginManager.Instance.RegisterCallback(MainActivity.CALLBACK_MANAGER, new DroidFacebookCallback(button));
                        SetNativeControl(facebookButton);
                    }
                }
            }
            catch (System.Exception ex)
            {
                CoreUtility.Logger.LogError("FacebookLoginButtonRenderer.OnElementChanged", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The _disposed flag makes the unregister step run once, even if Dispose is called
                // again.
                if (disposing && !_disposed)
                {
                    _disposed = true;

                    if (Control != null)
                    {
                        if (Control is Xamarin.Facebook.Login.Widget.LoginButton facebookButton)
                        {
                            facebookButton.UnregisterCallback(MainActivity.CALLBACK_MANAGER);
                        }
                    }
                }

                // The base dispose runs on every call, also when disposing is false, so native
                // resources are still released.
                base.Dispose(disposing);
            }
            catch (System.Exception ex)
            {
                CoreUtility.Logger.LogError("FacebookLoginButtonRenderer.Dispose", ex);
            }
        }

        /// <summary>
        /// Receives Facebook login results, possibly off the UI thread, and forwards them to the
        /// element's commands on the UI thread. Any command that is not set is skipped.
        /// </summary>
        public class DroidFacebookCallback : Object, IFacebookCallback
        {
            private FacebookLoginButton _button;

            public DroidFacebookCallback(FacebookLoginButton button) : base()
            {
                _button = button;
            }

            public void OnCancel()
            {
                CoreUtility.ExecuteBeginMethodOnUI("FacebookLoginButtonRenderer.OnCancel", () =>
                {
                    _button.OnCancel?.Execute(null);
                });
            }

            public void OnError(FacebookException error)
            {
                CoreUtility.ExecuteBeginMethodOnUI("FacebookLoginButtonRenderer.OnError", () =>
                {
                    // Only the exception's message string reaches the element, not the exception
                    // itself.
                    _button.OnError?.Execute(error.Message);
                });
            }

            public void OnSuccess(Object result)
            {
                CoreUtility.ExecuteBeginMethodOnUI("FacebookLoginButtonRenderer.OnSuccess", () =>
                {
                    // A result that is not a LoginResult is ignored silently. On success only the
                    // access token string is passed on.
                    if (result is LoginResult loginResult)
                    {
                        _button.OnSuccess?.Execute(loginResult.AccessToken.Token);
                    }
                });
            }
        }
    }
}
