/*
 * Platform effect, exported under the shared effect group name for the AutoFocusEffect id, that
 * lets the attached Android view take focus in touch mode while attached and turns that off on
 * detach.
 */
using System.ComponentModel;
using Android.Graphics;
using Android.Text;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Norrotec.Native.Effects;
using Norrotec.Native.Core;

[assembly: Xamarin.Forms.ResolutionGroupName(Norrotec.Native.Effects.EffectIds.GroupName)]
[assembly: Xamarin.Forms.ExportEffect(typeof(Norrotec.Native.Droid.Effects.AutoFocusEffect), nameof(Norrotec.Native.Effects.AutoFocusEffect))]

namespace Norrotec.Native.Droid.Effects
{
    public class AutoFocusEffect : PlatformEffect
    {
        public AutoFocusEffect() { }

        protected override void OnAttached()
        {
            CoreUtility.ExecuteMethod("AutoFocusEffect.OnAttached", () =>
            {
                // Container can be null on attach, in which case nothing is changed.
                if (Container != null)
                {
                    Container.FocusableInTouchMode = true;
                }
            });
        }

        protected override void OnDetached()
        {
            CoreUtility.ExecuteMethod("AutoFocusEffect.OnDetached", () =>
            {
                Container.FocusableInTouchMode = false;
            });
        }
    }
}
