/*
 * Bridges JavaScript in a hybrid web view to the Forms HybridWebView element. Script calls
 * sendStringData, and the string is raised as an event on the element that the renderer currently
 * shows.
 */
using Android.Webkit;
using Java.Interop;
using Norrotec.Native.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System;
using Norrotec.Native.Core;
using Norrotec.Native.Droid.Renderer;

namespace Norrotec.Native.Droid.Core
{
    public class JSBridge : Java.Lang.Object
    {
        /// <summary>
        /// Held weakly so the object exposed to JavaScript does not keep the renderer alive after
        /// Forms releases it.
        /// </summary>
        readonly WeakReference<HybridWebViewRenderer> _hybridWebViewRenderer;

        public JSBridge(HybridWebViewRenderer hybridRenderer)
        {
            _hybridWebViewRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        [JavascriptInterface]
        [Export("sendStringData")]
        public void SendStringData(string data)
        {
            CoreUtility.ExecuteMethod(() =>
            {
                // If the renderer has been collected, or its element is not a HybridWebView, the
                // data from script is silently dropped.
                var isValidRef = _hybridWebViewRenderer.TryGetTarget(out var hybridRenderer);
                if (_hybridWebViewRenderer is null || !isValidRef || hybridRenderer is null) return;
                if (!(hybridRenderer.Element is HybridWebView hybridWebView)) return;
                hybridWebView.RaiseEvent(data);
            });
        }
    }
}
