// Stands in for Xamarin.Forms.Platform.Android's PlatformEffect: an effect whose container is the
// renderer's view group and whose control is the native view.
namespace Xamarin.Forms.Platform.Android
{
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, global::Android.Views.View>
    {
    }
}
