using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    /// <summary>
    /// Lets the editor's container take focus on touch, so a tap outside the entries ends editing.
    /// The platform half is exported under the id Norrotec.AutoFocusEffect.
    /// </summary>
    public class AutoFocusEffect : RoutingEffect
    {
        public AutoFocusEffect() : base($"{EffectIds.GroupName}.{nameof(AutoFocusEffect)}")
        {
        }
    }
}
