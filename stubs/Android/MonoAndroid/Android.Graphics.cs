// Stands in for Mono.Android's Android.Graphics (Color, Rect, Typeface) and
// Android.Graphics.Drawables (Drawable, GradientDrawable): plain values, nothing is drawn.
namespace Android.Graphics
{
    /// <summary>A 32-bit ARGB color.</summary>
    public struct Color
    {
        readonly int _argb;

        public Color(int argb)
        {
            _argb = argb;
        }

        public Color(byte r, byte g, byte b, byte a)
        {
            _argb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public static Color Transparent => new Color(0);

        public int ToArgb() => _argb;

        public static explicit operator int(Color color) => color._argb;
    }

    public class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    /// <summary>A font face: family name and style.</summary>
    public class Typeface : Java.Lang.Object
    {
        Typeface(string familyName, TypefaceStyle style)
        {
            FamilyName = familyName;
            Style = style;
        }

        /// <summary>
        /// The family name is kept as given; Android returns its default typeface for a family it
        /// does not know.
        /// </summary>
        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);

        public string FamilyName { get; }

        public TypefaceStyle Style { get; }
    }

    [System.Flags]
    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        /// <summary>-1 when the drawable has no size of its own, as on Android.</summary>
        public virtual int IntrinsicWidth => -1;

        public virtual int IntrinsicHeight => -1;

        public Rect Bounds { get; } = new Rect();

        public void SetBounds(int left, int top, int right, int bottom)
        {
            Bounds.Left = left;
            Bounds.Top = top;
            Bounds.Right = right;
            Bounds.Bottom = bottom;
        }
    }

    public class GradientDrawable : Drawable
    {
        public enum Orientation
        {
            TopBottom,
            TrBl,
            RightLeft,
            BrTl,
            BottomTop,
            BlTr,
            LeftRight,
            TlBr,
        }

        public GradientDrawable()
        {
        }

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            GradientOrientation = orientation;
            Colors = colors;
        }

        public Orientation GradientOrientation { get; }

        public int[] Colors { get; private set; }

        public float CornerRadius { get; private set; }

        public void SetColor(int argb)
        {
            Colors = new[] { argb };
        }

        public void SetCornerRadius(float radius)
        {
            CornerRadius = radius;
        }
    }
}
