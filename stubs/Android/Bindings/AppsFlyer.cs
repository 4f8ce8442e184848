// Stands in for the AppsFlyer Android SDK binding (Com.Appsflyer): attribution and analytics are
// not rebuilt here. What the app reads back comes from its input: a deep link the device hands to
// DeliverDeepLink reaches the subscribed IDeepLinkListener, and an invite link is built from the
// OneLink template id and the parameters the app adds.
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Com.Appsflyer.CreateOneLinkHttpTask;
using Com.Appsflyer.Deeplink;

namespace Com.Appsflyer
{
    public interface IAppsFlyerConversionListener
    {
        void OnAppOpenAttribution(IDictionary<string, string> p0);

        void OnAttributionFailure(string p0);

        void OnConversionDataFail(string p0);

        void OnConversionDataSuccess(IDictionary<string, Java.Lang.Object> p0);
    }

    public class AppsFlyerLib : Java.Lang.Object
    {
        IDeepLinkListener _deepLinkListener;

        public static AppsFlyerLib Instance { get; } = new AppsFlyerLib();

        /// <summary>The OneLink template id invite links are built on.</summary>
        internal string AppInviteOneLink { get; private set; }

        /// <summary>Attribution is not rebuilt here, so no conversion data ever comes to the listener.</summary>
        public AppsFlyerLib Init(string key, IAppsFlyerConversionListener conversionDataListener, Context context)
        {
            return this;
        }

        public void SubscribeForDeepLink(IDeepLinkListener deepLinkListener)
        {
            _deepLinkListener = deepLinkListener;
        }

        public void SetAppInviteOneLink(string oneLinkId)
        {
            AppInviteOneLink = oneLinkId;
        }

        public void Start(Context context)
        {
        }

        /// <summary>Analytics are not rebuilt here: the event goes nowhere.</summary>
        public void LogEvent(Context context, string eventName, IDictionary<string, Java.Lang.Object> eventValues)
        {
        }

        /// <summary>Resolves a OneLink the app was opened with: the link's deep link reaches the listener.</summary>
        public void PerformOnAppAttribution(Context context, Java.Net.URI link)
        {
            DeliverDeepLink(link.ToString());
        }

        /// <summary>
        /// The device's entry point: a OneLink was clicked. The listener gets its deep_link_value and
        /// the link's query parameters as the click event.
        /// </summary>
        public void DeliverDeepLink(string url)
        {
            var uri = Android.Net.Uri.Parse(url);
            var clickEvent = new Org.Json.JSONObject();
            clickEvent.Put("link", url);
            foreach (var name in uri.GetQueryParameterNames())
                clickEvent.Put(name, uri.GetQueryParameter(name));
            var deepLink = new DeepLink(uri.GetQueryParameter("deep_link_value"), clickEvent);
            _deepLinkListener?.OnDeepLinking(new DeepLinkResult(deepLink));
        }
    }
}

namespace Com.Appsflyer.Deeplink
{
    public interface IDeepLinkListener
    {
        void OnDeepLinking(DeepLinkResult result);
    }

    public class DeepLink : Java.Lang.Object
    {
        public DeepLink(string deepLinkValue, Org.Json.JSONObject clickEvent)
        {
            DeepLinkValue = deepLinkValue;
            ClickEvent = clickEvent;
        }

        public string DeepLinkValue { get; }

        public Org.Json.JSONObject ClickEvent { get; }
    }

    public class DeepLinkResult : Java.Lang.Object
    {
        public DeepLinkResult(DeepLink deepLink)
        {
            DeepLink = deepLink;
        }

        public DeepLink DeepLink { get; }
    }
}

namespace Com.Appsflyer.CreateOneLinkHttpTask
{
    public interface IResponseListener
    {
        void OnResponse(string url);

        void OnResponseError(string url);
    }
}

namespace Com.Appsflyer.Share
{
    public static class ShareInviteHelper
    {
        public static LinkGenerator GenerateInviteUrl(Context context)
        {
            return new LinkGenerator("af_app_invites", AppsFlyerLib.Instance.AppInviteOneLink);
        }
    }

    /// <summary>Builds a OneLink invite URL: https://app.onelink.me/{template id}?pid=...&amp;af_channel=...&amp;{parameters}.</summary>
    public class LinkGenerator : Java.Lang.Object
    {
        readonly string _mediaSource;
        readonly string _oneLinkId;
        readonly List<KeyValuePair<string, string>> _parameters = new List<KeyValuePair<string, string>>();
        string _channel;

        internal LinkGenerator(string mediaSource, string oneLinkId)
        {
            _mediaSource = mediaSource;
            _oneLinkId = oneLinkId;
        }

        public LinkGenerator SetChannel(string channel)
        {
            _channel = channel;
            return this;
        }

        public LinkGenerator AddParameter(string key, string value)
        {
            _parameters.RemoveAll(p => p.Key == key);
            _parameters.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        /// <summary>No link service here: the link is built locally and handed to the listener on the UI thread, or an error when there is no template id.</summary>
        public void GenerateLink(Context context, IResponseListener responseListener)
        {
            if (string.IsNullOrEmpty(_oneLinkId))
            {
                Xamarin.Forms.Device.BeginInvokeOnMainThread(() => responseListener.OnResponseError("AppsFlyer OneLink template id is not set"));
                return;
            }
            var url = new StringBuilder("https://app.onelink.me/").Append(_oneLinkId).Append("?pid=").Append(_mediaSource);
            if (_channel != null)
                url.Append("&af_channel=").Append(_channel);
            foreach (var parameter in _parameters)
                url.Append('&').Append(parameter.Key).Append('=').Append(parameter.Value);
            var link = url.ToString();
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => responseListener.OnResponse(link));
        }
    }
}
