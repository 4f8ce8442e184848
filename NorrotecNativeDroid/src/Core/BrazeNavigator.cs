/*
 * Extends Braze's navigator so that links tapped in Braze messages also reach the app's own
 * deep-link handling. GotoUri first lets the base navigator act, then inspects the URI. AppsFlyer
 * OneLink URIs are handed to AppsFlyer for attribution, and custom-scheme URIs are routed to
 * MainApp.ProcessDeepLink.
 */
using Android.Content;
using Android.Net;
using Com.Appboy;
using Com.Appboy.UI;
using Com.Appboy.UI.Actions;
using Com.Appsflyer;
using Norrotec.Native.Core;
using Norrotec.Native.Models;
using System;
using Xamarin.Forms;

namespace Norrotec.Native.Droid.Core
{
    public class BrazeNavigator : AppboyNavigator
    {
        public override int GetIntentFlags(AppboyNavigatorIntentFlagPurpose appboyNavigatorIntentFlagPurpose)
        {
            return CoreUtility.ExecuteFunction(() => base.GetIntentFlags(appboyNavigatorIntentFlagPurpose));
        }

        public override void GotoUri(Context context, UriAction uriAction)
        {
            CoreUtility.ExecuteMethod(() =>
            {
                // The base call runs before the checks below, so Braze's default handling happens
                // even for URIs that are then also routed here.
                base.GotoUri(context, uriAction);

                var uri = uriAction?.Uri;
                if (uri == null) return;

                var sUri = uri.ToString();
                if (String.IsNullOrEmpty(sUri)) return;

                if (sUri.Contains("onelink"))
                {
                    var javaUri = new Java.Net.URI(sUri);
                    AppsFlyerLib.Instance.PerformOnAppAttribution(context, javaUri);
                }
                else if (sUri.StartsWith("obvetix://"))
                {
                    var request = new Norrotec.Native.Models.DeepLinkResult()
                    {
                        DeepLinkValue = uri.Host.ToLower()
                    };

                    (Xamarin.Forms.Application.Current as MainApp)?.ProcessDeepLink(request);
                }
            });
        }
    }
}
