// Stands in for the Facebook Android SDK login binding (Xamarin.Facebook, .Login, .Login.Widget,
// .AppEvents): there is no Facebook app or account on the stand-in device, so a login that starts
// comes straight back cancelled, through the activity result and the callback manager, as on
// Android when the user backs out of the Facebook dialog.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Xamarin.Facebook.Login;

namespace Xamarin.Facebook
{
    public interface IFacebookCallback
    {
        void OnCancel();

        void OnError(FacebookException error);

        void OnSuccess(Java.Lang.Object result);
    }

    public interface ICallbackManager
    {
        bool OnActivityResult(int requestCode, int resultCode, Intent data);
    }

    public class FacebookException : Exception
    {
        public FacebookException(string message) : base(message)
        {
        }
    }

    public class AccessToken : Java.Lang.Object
    {
        public AccessToken(string token)
        {
            Token = token;
        }

        public string Token { get; }
    }

    public static class CallbackManagerFactory
    {
        public static ICallbackManager Create()
        {
            return new CallbackManagerImpl();
        }
    }

    /// <summary>Routes activity results to the callback registered for their request code.</summary>
    class CallbackManagerImpl : ICallbackManager
    {
        readonly Dictionary<int, Func<int, Intent, bool>> _callbacks = new Dictionary<int, Func<int, Intent, bool>>();

        public void RegisterCallback(int requestCode, Func<int, Intent, bool> callback)
        {
            _callbacks[requestCode] = callback;
        }

        public void UnregisterCallback(int requestCode)
        {
            _callbacks.Remove(requestCode);
        }

        public bool OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            return _callbacks.TryGetValue(requestCode, out var callback) && callback(resultCode, data);
        }
    }
}

namespace Xamarin.Facebook.Login
{
    public class LoginResult : Java.Lang.Object
    {
        public LoginResult(AccessToken accessToken)
        {
            AccessToken = accessToken;
        }

        public AccessToken AccessToken { get; }
    }

    public class LoginManager : Java.Lang.Object
    {
        /// <summary>The request code of the Facebook login activity.</summary>
        internal const int LoginRequestCode = 64206;

        public static LoginManager Instance { get; } = new LoginManager();

        public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
        {
            ((CallbackManagerImpl)callbackManager).RegisterCallback(LoginRequestCode, (resultCode, data) =>
            {
                // No account signs in here, so any result other than OK is a cancel.
                if (resultCode == (int)Result.Ok)
                    callback.OnError(new FacebookException("No Facebook account on this device"));
                else
                    callback.OnCancel();
                return true;
            });
        }

        public void UnregisterCallback(ICallbackManager callbackManager)
        {
            ((CallbackManagerImpl)callbackManager).UnregisterCallback(LoginRequestCode);
        }

        /// <summary>Would open the Facebook login activity; with no Facebook here it returns at once, cancelled.</summary>
        public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
        {
            ActivityThread.ActivityResult(activity, LoginRequestCode, Result.Canceled, null);
        }

        public void LogOut()
        {
        }
    }
}

namespace Xamarin.Facebook.Login.Widget
{
    /// <summary>The "Continue with Facebook" button: a tap starts a login with its permissions.</summary>
    public class LoginButton : Android.Widget.Button
    {
        string[] _permissions = new string[0];

        public LoginButton(Context context) : base(context)
        {
            Text = "Continue with Facebook";
            Click += (sender, e) => LoginManager.Instance.LogInWithReadPermissions(Context as Activity ?? Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, _permissions);
        }

        public void SetPermissions(params string[] permissions)
        {
            _permissions = permissions ?? new string[0];
        }

        public void UnregisterCallback(ICallbackManager callbackManager)
        {
            LoginManager.Instance.UnregisterCallback(callbackManager);
        }
    }
}

namespace Xamarin.Facebook.AppEvents
{
    /// <summary>Facebook app events (the app imports this namespace; it logs none).</summary>
    public class AppEventsLogger : Java.Lang.Object
    {
    }
}
