using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    /// <summary>
    /// Turns off the overscroll bounce of a scrollable view.
    /// </summary>
    public class BouncelessScrollableEffect : RoutingEffect
    {
        public BouncelessScrollableEffect() : base($"{EffectIds.GroupName}.{nameof(BouncelessScrollableEffect)}")
        {
        }
    }
}
