using Xamarin.Forms;

namespace Norrotec.Native.Effects
{
    /// <summary>
    /// Pads a page by the device's safe area; with TopOnly set, only the top inset is applied.
    /// </summary>
    public class SafeAreaPaddingEffect : RoutingEffect
    {
        public static readonly BindableProperty TopOnlyProperty = BindableProperty.CreateAttached("TopOnly", typeof(bool), typeof(SafeAreaPaddingEffect), false);

        public static bool GetTopOnly(BindableObject view) => (bool)view.GetValue(TopOnlyProperty);

        public static void SetTopOnly(BindableObject view, bool value) => view.SetValue(TopOnlyProperty, value);

        public SafeAreaPaddingEffect() : base($"{EffectIds.GroupName}.{nameof(SafeAreaPaddingEffect)}")
        {
        }
    }
}
