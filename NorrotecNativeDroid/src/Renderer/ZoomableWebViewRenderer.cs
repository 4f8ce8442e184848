/*
 * Turns on the WebView's built-in pinch-zoom controls.
 */
using System.ComponentModel;
using Android.Content;
using Norrotec.Native.Droid.Renderer;
using Norrotec.Native.Core;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Norrotec.Native.Elements.ZoomableWebView), typeof(ZoomableWebViewRenderer))]

namespace Norrotec.Native.Droid.Renderer
{
    /// <summary>
    /// Registered against ZoomableWebView, so it takes effect where that view is used.
    /// </summary>
    public class ZoomableWebViewRenderer : WebViewRenderer
    {
        public ZoomableWebViewRenderer(Context context) : base(context) { }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CoreUtility.ExecuteMethod("ZoomableWebViewRenderer.OnElementPropertyChanged", () =>
            {
                base.OnElementPropertyChanged(sender, e);
                // The zoom setting is applied again on each element property change once the
                // native control exists, so it stays enabled after base property handling runs.
                if (Control != null)
                { 
                    Control.Settings.BuiltInZoomControls = true; 
                }
            });
        }
    }
}
