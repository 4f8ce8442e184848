// Stand-in for the NuGet package SkiaSharp.Views.Forms (a Xamarin.Forms view that SkiaSharp draws
// on), which no registry here serves; SkiaSharp itself is served and does the drawing. It keeps
// the members NorrotecNative calls: SKCanvasView, whose InvalidateSurface raises PaintSurface
// (on the UI thread, once for any number of requests before it) with a real raster SKSurface of
// the view's size in pixels (at least 1 x 1), and Color.ToSKColor.
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

// The XAML names this namespace with assembly=SkiaSharp.Views.Forms; this one assembly answers for it.
[assembly: XmlnsDefinition("clr-namespace:SkiaSharp.Views.Forms;assembly=SkiaSharp.Views.Forms", "SkiaSharp.Views.Forms")]

namespace SkiaSharp.Views.Forms
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }

        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }
    }

    public class SKCanvasView : View
    {
        bool _paintPending;

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        public void InvalidateSurface()
        {
            if (_paintPending)
                return;

            _paintPending = true;
            Device.BeginInvokeOnMainThread(Paint);
        }

        void Paint()
        {
            _paintPending = false;
            var density = DeviceDisplay.MainDisplayInfo.Density;
            var info = new SKImageInfo(Pixels(Width, density), Pixels(Height, density));
            using (var surface = SKSurface.Create(info))
            {
                PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
            }
        }

        static int Pixels(double units, double density)
        {
            return Math.Max(1, (int)Math.Ceiling(units * density));
        }
    }

    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            return new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
        }
    }
}
