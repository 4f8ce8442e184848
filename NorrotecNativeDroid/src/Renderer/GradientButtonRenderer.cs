/*
 * Paints a GradientButton's native Android button with a left-to-right gradient built from the
 * element's color list whenever a new element is attached. OnElementChanged converts each Forms
 * color to a packed ARGB int and stores the array in a field. It then sets a rounded
 * GradientDrawable as the background and caps the button's height. Property changes only pass
 * through to the base renderer, so edits to the color list after attachment are not redrawn.
 */
using Android.Graphics.Drawables;
using System.ComponentModel;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Core;

[assembly: ExportRenderer(typeof(GradientButton), typeof(Norrotec.Native.Droid.Renderer.GradientButtonRenderer))]
namespace Norrotec.Native.Droid.Renderer
{
    public class GradientButtonRenderer : ButtonRenderer
    {
        int[] _gradientColors;

        public GradientButtonRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            CoreUtility.ExecuteMethod("GradientButtonRenderer.OnElementChanged", () =>
            {
                base.OnElementChanged(e);

                // A null new element means the renderer is being released, so no colors are built.
                if (e.NewElement == null)
                    return;

                // Assumes the element is a GradientButton; any other Button would fail here.
                GradientButton gradientButton = e.NewElement as GradientButton;
                _gradientColors = new int[gradientButton.GradientColors.Count];

                for (int i = 0; i < _gradientColors.Length; i++)
                {
                    // For example, an opaque red Forms color becomes 0xFFFF0000, stored as the
                    // signed int -65536.
                    _gradientColors[i] = gradientButton.GradientColors[i].ToAndroid().ToArgb();
                }

                if (Control != null)
                {
                    // The colors run left to right in list order.
                    GradientDrawable gradientDrawable = new GradientDrawable(GradientDrawable.Orientation.LeftRight, _gradientColors);
                    // The corner radius and max height are raw pixel values, not density scaled.
                    gradientDrawable.SetCornerRadius(15);
                    Control.SetBackground(gradientDrawable);
                    Control.SetMaxHeight(20);
                }
            });
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CoreUtility.ExecuteMethod("GradientButtonRenderer.OnElementPropertyChanged", () =>
            {
                base.OnElementPropertyChanged(sender, e);
            });
        }
    }
}
