/*
 * Hosts a local HTML page inside a Xamarin.Forms WebView and lets its JavaScript call back into
 * C#. When a new HybridWebView is attached, a web view client is installed that injects the
 * invokeCSharpFromJavaScript function. A JSBridge object is exposed under the name "jsBridge",
 * which that function calls. The HTML is read from the app's "content/" assets, text replacements
 * are applied, and the result is loaded under the element's Domain as base URL. Detaching an
 * element or disposing the renderer removes the bridge or calls Cleanup on the element.
 */
using System;
using System.IO;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Core;
using Norrotec.Native.Controls;
using Norrotec.Native.Droid.Core;
using Norrotec.Native.Droid.Renderer;
using Debug = System.Diagnostics.Debug;

[assembly: ExportRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer))]

namespace Norrotec.Native.Droid.Renderer
{
    public class HybridWebViewRenderer : WebViewRenderer
    {
        private Context _context;
        private HybridWebView _element;
        /// <summary>
        /// The name "jsBridge" here must match the name passed to AddJavascriptInterface, or page
        /// calls to invokeCSharpFromJavaScript will fail in the browser.
        /// </summary>
        readonly string _javaScriptFunction = "function invokeCSharpFromJavaScript(data){jsBridge.sendStringData(data);}";

        public HybridWebViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            CoreUtility.ExecuteMethod("HybridWebViewRenderer.OnElementChanged", ()=>
            {
                base.OnElementChanged(e);

                // The current element is kept in a field so that Dispose can clean it up later.
                _element = Element as HybridWebView;

                var oldHybrid = e.OldElement as HybridWebView;
                var newHybrid = e.NewElement as HybridWebView;

                if (e.OldElement != null && oldHybrid != null)
                {
                    // Removing the old interface before attaching the new one stops the old bridge
                    // from staying reachable from the page.
                    Control.RemoveJavascriptInterface("jsBridge");
                    oldHybrid.Cleanup();
                }
                if (e.NewElement != null && newHybrid != null)
                {
                    // The "javascript: " prefix makes the client run the function definition as
                    // script, so pages can call invokeCSharpFromJavaScript(data).
                    var client = new JavascriptWebViewClient(this, "javascript: " + _javaScriptFunction);
                    Control.SetWebViewClient(client);

                    var jsBridge = new JSBridge(this);
                    Control.AddJavascriptInterface(jsBridge, "jsBridge");

                    string result;
                    string uri = "";
                    if (_element != null)
                    {
                        uri = _element.Uri;
                    }
                    // The page is read from the APK assets under "content/". With an empty Uri the
                    // path is just "content/".
                    using (StreamReader streamReader = new StreamReader(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity.Assets.Open("content/" + uri)))
                    {
                        result = streamReader.ReadToEnd();
                    }
                    if (newHybrid.HtmlReplacements != null && newHybrid.HtmlReplacements.Count > 0)
                    {
                        foreach (var item in newHybrid.HtmlReplacements)
                        {
                            // Replacements run in dictionary order and each one replaces every
                            // occurrence. For example, key "{{name}}" with value "Ann" turns "Hi
                            // {{name}}" into "Hi Ann".
                            result = result.Replace(item.Key, item.Value);
                        }
                    }
                    // Passing Domain as the base URL makes relative links and the page origin
                    // resolve against that domain instead of the asset path.
                    Control.LoadDataWithBaseURL(newHybrid.Domain, result, "text/html", null, null);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            CoreUtility.ExecuteMethod("HybridWebViewRenderer.Dispose", () =>
            {
                if (disposing && _element != null)
                {
                    // Releases the element's resources before the native view is torn down.
                    _element.Cleanup();
                }
                base.Dispose(disposing);
            });
        }
    }
}
