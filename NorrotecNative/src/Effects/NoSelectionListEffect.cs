using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    /// <summary>
    /// Hides the selection highlight of a list's cells.
    /// </summary>
    public class NoSelectionListEffect : RoutingEffect
    {
        public NoSelectionListEffect() : base($"{EffectIds.GroupName}.{nameof(NoSelectionListEffect)}")
        {
        }
    }
}
