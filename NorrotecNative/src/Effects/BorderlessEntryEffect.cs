using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    /// <summary>
    /// Removes the platform's underline and padding from an entry.
    /// </summary>
    public class BorderlessEntryEffect : RoutingEffect
    {
        public BorderlessEntryEffect() : base($"{EffectIds.GroupName}.{nameof(BorderlessEntryEffect)}")
        {
        }
    }
}
