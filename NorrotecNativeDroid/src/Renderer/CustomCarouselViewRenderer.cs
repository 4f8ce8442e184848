/*
 * Makes each page of a CustomCarouselView fill the carousel vertically. Every child view attached
 * to the window has its layout height forced to MatchParent.
 */
using Android.Content;
using Android.Views;
using Norrotec.Native.Controls;
using Norrotec.Native.Core;
using Norrotec.Native.Droid.Renderer;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CustomCarouselView), typeof(CustomCarouselViewRenderer))]
namespace Norrotec.Native.Droid.Renderer
{
    public class CustomCarouselViewRenderer : CarouselViewRenderer
    {
        public CustomCarouselViewRenderer(Context context) : base(context) { }

        public override void OnChildAttachedToWindow(View child)
        {
            CoreUtility.ExecuteMethod("CustomCarouselViewRenderer.OnChildAttachedToWindow", () =>
            {
                // The existing params object is changed and then reassigned, so its width and
                // other settings stay as they were.
                var layoutParams = child.LayoutParameters;
                layoutParams.Height = ViewGroup.LayoutParams.MatchParent;
                child.LayoutParameters = layoutParams;
            });
        }
    }
}
