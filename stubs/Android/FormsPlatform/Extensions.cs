// Stands in for Xamarin.Forms.Platform.Android's ColorExtensions.ToAndroid and
// FontExtensions.ToTypeface: Xamarin.Forms values turned into their Android ones.
using global::Android.Graphics;

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Xamarin.Forms.Color self)
        {
            return new global::Android.Graphics.Color(
                unchecked((byte)(byte.MaxValue * self.R)),
                unchecked((byte)(byte.MaxValue * self.G)),
                unchecked((byte)(byte.MaxValue * self.B)),
                unchecked((byte)(byte.MaxValue * self.A)));
        }
    }

    public static class FontExtensions
    {
        public static Typeface ToTypeface(this Font self)
        {
            var style = TypefaceStyle.Normal;
            if ((self.FontAttributes & FontAttributes.Bold) != 0)
                style |= TypefaceStyle.Bold;
            if ((self.FontAttributes & FontAttributes.Italic) != 0)
                style |= TypefaceStyle.Italic;
            // Treats the family only as a system font name; Xamarin.Forms on Android also loads
            // font files from the app's assets.
            return Typeface.Create(self.FontFamily, style);
        }
    }
}
