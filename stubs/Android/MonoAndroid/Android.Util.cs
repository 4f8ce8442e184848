// Stands in for Mono.Android's Android.Util.DisplayMetrics: the screen size and density the
// display fills in.
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }

        public int HeightPixels { get; set; }

        public float Density { get; set; }
    }
}
