using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    /// <summary>
    /// Adds previous / next / done buttons above the keyboard of an editor; the targets are set
    /// with the KeyboardAccessory attached properties.
    /// </summary>
    public class KeyboardAccessoryEffect : RoutingEffect
    {
        public KeyboardAccessoryEffect() : base($"{EffectIds.GroupName}.{nameof(KeyboardAccessoryEffect)}")
        {
        }
    }

    /// <summary>
    /// The elements the keyboard accessory's previous and next buttons move focus to.
    /// </summary>
    public static class KeyboardAccessory
    {
        public static readonly BindableProperty PrevTargetElementProperty = BindableProperty.CreateAttached("PrevTargetElement", typeof(VisualElement), typeof(KeyboardAccessory), null);

        public static readonly BindableProperty NextTargetElementProperty = BindableProperty.CreateAttached("NextTargetElement", typeof(VisualElement), typeof(KeyboardAccessory), null);

        public static VisualElement GetPrevTargetElement(BindableObject view) => (VisualElement)view.GetValue(PrevTargetElementProperty);

        public static void SetPrevTargetElement(BindableObject view, VisualElement value) => view.SetValue(PrevTargetElementProperty, value);

        public static VisualElement GetNextTargetElement(BindableObject view) => (VisualElement)view.GetValue(NextTargetElementProperty);

        public static void SetNextTargetElement(BindableObject view, VisualElement value) => view.SetValue(NextTargetElementProperty, value);
    }
}
