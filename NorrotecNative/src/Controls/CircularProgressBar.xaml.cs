/*
 * Draws a ring-shaped progress indicator on a SkiaSharp canvas: a full circle in the stroke
 * colour, with an arc in the progress colour on top that sweeps clockwise from the top in
 * proportion to Progress out of 100. A change to any of the five bindable properties redraws the
 * canvas, and colour or width changes first rebuild the two cached paints. Each paint pass copies
 * Progress into _lastProgressValue, and if the value had changed it schedules one more redraw
 * after _drawInterval. Sizes given in units are scaled to pixels by the display density.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Controls
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class CircularProgressBar : BaseContentView
    {
        SKPaint _paint;
        /// <summary>
        /// Cloned from _paint, so it shares the stroke style, round caps and joins, and
        /// antialiasing, then gets its own width and colour.
        /// </summary>
        SKPaint _paintBackground;

        const int _padding = 0;
        /// <summary>
        /// Progress as drawn by the previous paint pass, compared on each pass to decide whether to
        /// schedule a follow-up redraw.
        /// </summary>
        float _lastProgressValue = 0f;
        TimeSpan _drawInterval = TimeSpan.FromMilliseconds(30);

        public CircularProgressBar() : base ("CircularProgressBar") {
            InitializeComponent ();
            // Builds the paints right after the XAML loads, so they exist before the first paint
            // pass.
            UpdatePaint ();
        }
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create("Progress", typeof(float), typeof(CircularProgressBar), default(float), BindingMode.TwoWay);

        public float Progress
        {
            get => (float)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }

        public static readonly BindableProperty ProgressStrokeWidthProperty =
            BindableProperty.Create("ProgressStrokeWidth", typeof(double), typeof(CircularProgressBar), 9.0, BindingMode.TwoWay);

        public double ProgressStrokeWidth
        {
            get => (double)GetValue(ProgressStrokeWidthProperty);
            set => SetValue(ProgressStrokeWidthProperty, value);
        }

        public static readonly BindableProperty ProgressColorProperty =
            BindableProperty.Create("ProgressColor", typeof(Color), typeof(CircularProgressBar), Color.White, BindingMode.TwoWay);

        public Color ProgressColor
        {
            get => (Color)GetValue(ProgressColorProperty);
            set => SetValue(ProgressColorProperty, value);
        }


        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create("StrokeWidth", typeof(float), typeof(CircularProgressBar), 2f, BindingMode.TwoWay);

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create("StrokeColor", typeof(Color), typeof(CircularProgressBar), Color.White, BindingMode.TwoWay);

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        /// <summary>
        /// Redraws on layout invalidation because the arc rectangle is derived from the surface
        /// size.
        /// </summary>
        protected override void InvalidateLayout() {
            ExecuteMethod ("InvalidateLayout", () => {
                base.InvalidateLayout ();

                canvas.InvalidateSurface ();
            });
        }

        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            ExecuteMethod ("OnPropertyChanged", () => {
                base.OnPropertyChanged (propertyName);

                if (propertyName == ProgressColorProperty.PropertyName ||
                    propertyName == StrokeColorProperty.PropertyName ||
                    propertyName == StrokeWidthProperty.PropertyName ||
                    propertyName == ProgressProperty.PropertyName ||
                    propertyName == ProgressStrokeWidthProperty.PropertyName) {

                    // Colour and width changes rebuild both paints before the redraw.
                    if (propertyName == ProgressColorProperty.PropertyName ||
                        propertyName == StrokeColorProperty.PropertyName ||
                        propertyName == ProgressStrokeWidthProperty.PropertyName ||
                        propertyName == StrokeWidthProperty.PropertyName) {

                        UpdatePaint ();
                    }
                    
                    canvas.InvalidateSurface ();
                }
            });
        }

        void UpdatePaint() {
            ExecuteMethod ("UpdatePaint", () => {
                _paint = new SKPaint {
                    Style = SKPaintStyle.Stroke,
                    Color = ProgressColor.ToSKColor (),
                    StrokeCap = SKStrokeCap.Round,
                    StrokeJoin = SKStrokeJoin.Round,
                    StrokeWidth = ConvertUnitsToPixels (ProgressStrokeWidth),
                    IsAntialias = true
                };

                _paintBackground = _paint.Clone ();
                // Used as given, in pixels, while the progress stroke width goes through
                // ConvertUnitsToPixels.
                _paintBackground.StrokeWidth = StrokeWidth;
                _paintBackground.Color = StrokeColor.ToSKColor ();
            });
        }

        void Canvas_PaintSurface (object sender, SKPaintSurfaceEventArgs e)
        {
            ExecuteMethod ("Canvas_PaintSurface", () => {
                // A changed value schedules one redraw _drawInterval later. The callback returns
                // false, so the timer does not repeat, and because _lastProgressValue is updated
                // below, that later pass finds no change.
                if (Progress != _lastProgressValue) {
                    Device.StartTimer (
                        _drawInterval,
                        () => {
                            canvas.InvalidateSurface ();
                            return false;
                        }
                    );
                }

                var skCanvas = e.Surface.Canvas;
                skCanvas.Clear ();

                // Takes 22 units off the width and 5 units (20 / 4 in integer arithmetic) off the
                // height. Together with the 11 and 2.5 unit offset this leaves equal margins on
                // each axis; at density 2 the rectangle is 44 px narrower and starts 22 px from
                // the left.
                float radiusadj = ConvertUnitsToPixels (22);
                float heightadj = ConvertUnitsToPixels (20 / 4);

                var rect = new SKRect ();
                rect.Size = new SKSize (
                    e.Info.Width - radiusadj,
                    e.Info.Height - heightadj
                );
                rect.Location = new SKPoint (
                    ConvertUnitsToPixels (11),
                    ConvertUnitsToPixels (2.5f)
                );

                // Adding the whole difference makes _lastProgressValue equal to Progress, so the
                // arc jumps straight to the new value.
                var diff = Progress - _lastProgressValue;
                _lastProgressValue += diff;
                // Maps 0–100 to degrees: Progress 25 gives 25 / 100 × 360 = 90°, a quarter ring.
                // The start angle of 270° is the top, because Skia measures angles clockwise from
                // the positive x axis.
                float percent = _lastProgressValue / 100f * 360f;
                float startAngle = 270;

                var path1 = new SKPath ();
                path1.AddArc (rect, startAngle, percent);

                var path2 = new SKPath ();
                path2.AddArc (rect, 0, 360);

                skCanvas.DrawPath (path2, _paintBackground);
                skCanvas.DrawPath (path1, _paint);
            });
        }
        /// <summary>
        /// Multiplies by the main display's density; for example, 11 units at density 3 gives 33
        /// pixels.
        /// </summary>
        float ConvertUnitsToPixels(double units) {
            return ExecuteFunction("ConvertUnitsToPixels", () => {
                return (float)(DeviceDisplay.MainDisplayInfo.Density * units);
            });
		}
    }
}
