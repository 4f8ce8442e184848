/*
 * Registered for every Xamarin.Forms Picker, this renderer strips the native control's background
 * on first attach. It also zeroes the margins and padding on the control and on the renderer, the
 * same styling the date picker renderer applies.
 */
using Android.Content;
using Android.Views;
using Norrotec.Native.Core;
using Norrotec.Native.Droid.Renderer;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Picker), typeof(BorderlessPickerRenderer))]

namespace Norrotec.Native.Droid.Renderer
{
    public class BorderlessPickerRenderer : PickerRenderer
    {
        public BorderlessPickerRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Picker> e)
        {
            CoreUtility.ExecuteMethod("BorderlessPickerRenderer.OnElementChanged", () =>
            {
                // Base setup runs first so that Control exists before it is styled.
                base.OnElementChanged(e);

                if (e.OldElement == null)
                {
                    // A null background removes the underline. One copied MarginLayoutParams
                    // instance with zero margins is then shared by the renderer and the control.
                    Control.Background = null;
                    var paramsss = new ViewGroup.MarginLayoutParams(Control.LayoutParameters);
                    paramsss.SetMargins(0, 0, 0, 0);
                    this.LayoutParameters = paramsss;
                    Control.LayoutParameters = paramsss;
                    Control.SetPadding(0, 0, 0, 0);
                    this.SetPadding(0, 0, 0, 0);
                }
            });
        }
    }
}
