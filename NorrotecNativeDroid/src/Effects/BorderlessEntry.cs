/*
 * Removes the native border from Android EditText controls when the effect is attached under its
 * exported effect name.
 */
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Core;

[assembly: Xamarin.Forms.ExportEffect(typeof(Norrotec.Native.Droid.Effects.BorderlessEntry), nameof(Norrotec.Native.Effects.BorderlessEntryEffect))]

namespace Norrotec.Native.Droid.Effects
{
    public class BorderlessEntry : PlatformEffect
    {
        protected override void OnAttached()
        {
            CoreUtility.ExecuteMethod("BorderlessEntry.OnAttached", () =>
            {
                // Only EditText controls lose their background and padding; other controls are
                // left untouched.
                if (Control is Android.Widget.EditText)
                {
                    // Setting Background to null drops the default underline, and nothing restores
                    // it later because OnDetached is empty.
                    Control.Background = null;
                    // Zero padding lets the text reach the control's edges.
                    Control.SetPadding(0, 0, 0, 0);
                }
            });
        }

        protected override void OnDetached()
        {
        }
    }
}
