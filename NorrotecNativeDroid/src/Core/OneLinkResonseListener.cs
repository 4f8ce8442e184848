/*
 * Adapts AppsFlyer's OneLink response callbacks to two settable .NET delegates, so callers can
 * handle results with lambdas. An unset delegate is simply skipped.
 */
using System;
using Com.Appsflyer.CreateOneLinkHttpTask;
using Norrotec.Native.Core;

namespace Norrotec.Native.Droid.Core
{
    public class OneLinkResonseListener : Java.Lang.Object, IResponseListener
    {   
        public Action<string> OnResponseRecieved { get; set; }
        public Action<string> OnError { get; set; }

        public void OnResponse(string url)
        {
            CoreUtility.ExecuteMethod(() => OnResponseRecieved?.Invoke(url));
        }

        public void OnResponseError(string url)
        {
            CoreUtility.ExecuteMethod(() => OnError?.Invoke(url));
        }
    }
}
