using System.ComponentModel;
using Android.Content;
using Norrotec.Native.Droid.Renderer;
using Norrotec.Native.Core;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.UrlWebViewSource), typeof(ZoomableWebViewRenderer))]

namespace Norrotec.Native.Droid.Renderer
{
    /// <summary>
    /// Registered against UrlWebViewSource, so it only takes effect where that type is used as a
    /// view.
    /// </summary>
    public class ZoomableWebViewRenderer : WebViewRenderer
    {
        public ZoomableWebViewRenderer(Context context) : base(context) { }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CoreUtility.ExecuteMethod("ZoomableWebViewRenderer.OnElementPropertyChanged", () =>
            {
                base.OnElementPropertyChanged(sender, e);
                // Zoom controls are re-enabled after every property change, since the base handler
                // may rebuild settings or the control.
                if (Control != null)
                { 
                    Control.Settings.BuiltInZoomControls = true; 
                }
            });
        }
    }
}
