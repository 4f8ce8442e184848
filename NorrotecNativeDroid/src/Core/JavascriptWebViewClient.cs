/*
 * Web view client that runs a fixed JavaScript string after every page load, letting the hybrid
 * renderer inject script into each page it shows.
 */
using Android.Webkit;
using Norrotec.Native.Core;
using Norrotec.Native.Droid.Renderer;
using Xamarin.Forms.Platform.Android;

namespace Norrotec.Native.Droid.Core
{
    public class JavascriptWebViewClient : FormsWebViewClient
    {
        string _javascript;

        public JavascriptWebViewClient(HybridWebViewRenderer renderer, string javascript) : base(renderer)
        {
            _javascript = javascript;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            CoreUtility.ExecuteMethod(() =>
            {
                // The base handler runs first so Forms' own page-finished processing happens
                // before the script is evaluated.
                base.OnPageFinished(view, url);

                // A null callback means any value the script returns is ignored.
                view.EvaluateJavascript(_javascript, null);
            });
        }
    }
}
