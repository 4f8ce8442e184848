/*
 * Replaces the default Android renderer for every Xamarin.Forms DatePicker in the app. On first
 * attach it removes the native control's background and zeroes the margins and padding of both the
 * control and the renderer. Focus requests go to the base behaviour inside the same shared
 * execution wrapper.
 */
using Android.Content;
using Android.Views;
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Droid.Renderer;
using Norrotec.Native.Core;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.DatePicker), typeof(BorderlessDatePickerRenderer))]

namespace Norrotec.Native.Droid.Renderer
{
    public class BorderlessDatePickerRenderer : DatePickerRenderer
    {
        public BorderlessDatePickerRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            CoreUtility.ExecuteMethod("BorderlessDatePickerRenderer.OnElementChanged", () =>
            {
                // The base call must run first, because it creates Control, which the lines below
                // modify.
                base.OnElementChanged(e);
                // OldElement is null only when the renderer is first attached, so the styling is
                // applied once rather than on each element swap.
                if (e.OldElement == null)
                {
                    // Removing the background drops the native edit-text underline, which makes
                    // the picker borderless.
                    Control.Background = null;
                    // The margin params are copied from the control's current params, so its width
                    // and height carry over. The same instance is then assigned to both the
                    // renderer and the control.
                    var paramsss = new ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                    paramsss.SetMargins(0, 0, 0, 0);
                    this.LayoutParameters = paramsss;
                    Control.LayoutParameters = paramsss;
                    Control.SetPadding(0, 0, 0, 0);
                    this.SetPadding(0, 0, 0, 0);
                }
            });
        }

        protected override void OnFocusChangeRequested(object sender, Xamarin.Forms.VisualElement.FocusRequestArgs e)
        {
            CoreUtility.ExecuteMethod("BorderlessDatePickerRenderer.OnFocusChangeRequested", () =>
            {
                base.OnFocusChangeRequested(sender, e);
            });
        }
    }
}
