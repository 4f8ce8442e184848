using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    /// <summary>
    /// Draws the element above its siblings, as an overlay.
    /// </summary>
    public class OverlayVisualElementEffect : RoutingEffect
    {
        public OverlayVisualElementEffect() : base($"{EffectIds.GroupName}.{nameof(OverlayVisualElementEffect)}")
        {
        }
    }
}
