/*
 * Page renderer registered for SVGContentPage that gives the page an action for closing the
 * keyboard and passes touch events through a ComposedEntryRenderer. The close action hides the
 * soft keyboard for the focused view of the current activity when the input method is accepting
 * text.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Plugin.CurrentActivity;
using Norrotec.Native.Droid.Effects;
using Norrotec.Native.Core;

[assembly: ExportRenderer(typeof(SVGContentPage), typeof(Norrotec.Native.Droid.Renderer.SVGContentPageRenderer))]
namespace Norrotec.Native.Droid.Renderer
{
    /// <summary>
    /// The usage of ContentPageRenderer is mandatory during Effect
    /// concepts using IComposeEntries
    /// </summary>
    // Reference: https://stackoverflow.com/a/46043467/389060
    // A Toolbar item should be used instead (check Behaviours)
    public class SVGContentPageRenderer : PageRenderer
    {
        ViewGroup page;
        ComposedEntryRenderer _composeEntryRenderer = new ComposedEntryRenderer();

        public SVGContentPageRenderer(Android.Content.Context context) : base(context)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return CoreUtility.ExecuteFunction<bool>("SVGContentPageRenderer.OnTouchEvent", () =>
            {
                // The composed-entry handler is consulted only when the base renderer handled the
                // touch; because it returns true, the method returns whatever the base returned.
                var r = base.OnTouchEvent(e);
                if (r)
                {
                    r = _composeEntryRenderer.OnTouchEvent(e);
                }
                return r;
            });
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            CoreUtility.ExecuteMethod("SVGContentPageRenderer.OnElementChanged", () =>
            {
                base.OnElementChanged(e);

                // Null when the renderer is being detached; only an SVGContentPage receives the
                // close action.
                if (e.NewElement != null)
                {
                    var page = e.NewElement as SVGContentPage;
                    if (page != null)
                    {
                        // The page holds this delegate, so calling it later acts on whichever
                        // activity is current at that moment, not the one at registration.
                        page.AssignCloseKeyboardAction(CloseKeyboardInputs);
                    }
                }
            });
        }

        private void CloseKeyboardInputs()
        {
            CoreUtility.ExecuteMethod("SVGContentPageRenderer.CloseKeyboardInputs", () =>
            {
                var imm = (InputMethodManager)CrossCurrentActivity.Current.Activity.GetSystemService(Context.InputMethodService);
                // Both checks are needed: IsAcceptingText alone does not guarantee a focused view
                // whose window token the hide call needs.
                if (imm.IsAcceptingText && CrossCurrentActivity.Current.Activity.CurrentFocus != null)
                {
                    imm.HideSoftInputFromWindow(CrossCurrentActivity.Current.Activity.CurrentFocus.WindowToken, 0);
                }
            });
        }
    }
}
