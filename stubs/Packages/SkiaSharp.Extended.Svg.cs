// Stand-in for the NuGet package SkiaSharp.Svg (SkiaSharp.Extended.Svg.SKSvg: an SVG document as
// a SkiaSharp picture), which no registry here serves; SkiaSharp itself is served and records the
// picture. Load reads the document's size and viewBox and records its shapes (path, rect, circle,
// ellipse, line, polyline, polygon, nested g) with their fill, stroke, stroke-width and
// translate / scale / matrix transforms into an SKPicture in viewBox units.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SkiaSharp.Extended.Svg
{
    public class SKSvg
    {
        public SKRect ViewBox { get; private set; }

        public SKSize CanvasSize { get; private set; }

        public SKPicture Picture { get; private set; }

        public SKPicture Load(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            var root = XDocument.Load(stream).Root;
            var numbers = Numbers((string)root.Attribute("viewBox"));
            var width = Length((string)root.Attribute("width"));
            var height = Length((string)root.Attribute("height"));
            ViewBox = numbers.Length == 4
                ? SKRect.Create(numbers[0], numbers[1], numbers[2], numbers[3])
                : SKRect.Create(0, 0, width ?? 0, height ?? 0);
            CanvasSize = new SKSize(width ?? ViewBox.Width, height ?? ViewBox.Height);

            using (var recorder = new SKPictureRecorder())
            {
                var canvas = recorder.BeginRecording(ViewBox);
                DrawChildren(canvas, root, new Style());
                Picture = recorder.EndRecording();
            }

            return Picture;
        }

        void DrawChildren(SKCanvas canvas, XElement parent, Style style)
        {
            foreach (var element in parent.Elements())
            {
                var own = style.With(element);
                canvas.Save();
                canvas.Concat(ref own.Transform);

                if (element.Name.LocalName == "g")
                {
                    DrawChildren(canvas, element, own);
                }
                else
                {
                    using (var path = Shape(element))
                    {
                        if (path != null)
                            own.Draw(canvas, path);
                    }
                }

                canvas.Restore();
            }
        }

        /// <summary>
        /// In this stub, only these seven shape kinds are drawn; text, image, use and any other
        /// element give null and draw nothing. SkiaSharp.Svg renders text, images and use
        /// references.
        /// </summary>
        static SKPath Shape(XElement e)
        {
            float A(string name) => Length((string)e.Attribute(name)) ?? 0;

            var path = new SKPath();
            switch (e.Name.LocalName)
            {
                case "path":
                    path.Dispose();
                    return SKPath.ParseSvgPathData((string)e.Attribute("d") ?? string.Empty);
                case "rect":
                    path.AddRoundRect(SKRect.Create(A("x"), A("y"), A("width"), A("height")), A("rx"), e.Attribute("ry") != null ? A("ry") : A("rx"));
                    return path;
                case "circle":
                    path.AddCircle(A("cx"), A("cy"), A("r"));
                    return path;
                case "ellipse":
                    path.AddOval(new SKRect(A("cx") - A("rx"), A("cy") - A("ry"), A("cx") + A("rx"), A("cy") + A("ry")));
                    return path;
                case "line":
                    path.MoveTo(A("x1"), A("y1"));
                    path.LineTo(A("x2"), A("y2"));
                    return path;
                case "polyline":
                case "polygon":
                    var points = Numbers((string)e.Attribute("points"));
                    for (var i = 0; i + 1 < points.Length; i += 2)
                    {
                        if (i == 0)
                            path.MoveTo(points[i], points[i + 1]);
                        else
                            path.LineTo(points[i], points[i + 1]);
                    }

                    if (e.Name.LocalName == "polygon")
                        path.Close();
                    return path;
                default:
                    path.Dispose();
                    return null;
            }
        }

        static float[] Numbers(string text)
        {
            return (text ?? string.Empty)
                .Split(new[] { ' ', ',', '\t', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(n => float.Parse(n, CultureInfo.InvariantCulture))
                .ToArray();
        }

        static float? Length(string text)
        {
            if (string.IsNullOrWhiteSpace(text) || text.EndsWith("%"))
                return null;
            return float.Parse(text.Trim().Replace("px", string.Empty), CultureInfo.InvariantCulture);
        }

        /// <summary>The paint settings an element inherits from its group, and its transform.</summary>
        sealed class Style
        {
            public SKColor? Fill = SKColors.Black;
            public SKColor? Stroke;
            public float StrokeWidth = 1;
            public SKMatrix Transform = SKMatrix.CreateIdentity();

            /// <summary>
            /// In this stub, only fill, stroke, stroke-width and transform are read. Opacity is
            /// ignored, and a gradient fill such as url(#id) falls back to black. SkiaSharp.Svg
            /// applies opacity and gradients.
            /// </summary>
            public Style With(XElement e)
            {
                var style = new Style { Fill = Fill, Stroke = Stroke, StrokeWidth = StrokeWidth };
                var attributes = e.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value.Trim());
                foreach (var declaration in ((string)e.Attribute("style") ?? string.Empty).Split(';'))
                {
                    var parts = declaration.Split(':');
                    if (parts.Length == 2)
                        attributes[parts[0].Trim()] = parts[1].Trim();
                }

                if (attributes.TryGetValue("fill", out var fill))
                    style.Fill = Color(fill);
                if (attributes.TryGetValue("stroke", out var stroke))
                    style.Stroke = Color(stroke);
                if (attributes.TryGetValue("stroke-width", out var strokeWidth))
                    style.StrokeWidth = Length(strokeWidth) ?? 1;
                if (attributes.TryGetValue("transform", out var transform))
                    style.Transform = Parse(transform);
                return style;
            }

            public void Draw(SKCanvas canvas, SKPath path)
            {
                if (Fill.HasValue)
                {
                    using (var paint = new SKPaint { Style = SKPaintStyle.Fill, Color = Fill.Value, IsAntialias = true })
                        canvas.DrawPath(path, paint);
                }

                if (Stroke.HasValue)
                {
                    using (var paint = new SKPaint { Style = SKPaintStyle.Stroke, Color = Stroke.Value, StrokeWidth = StrokeWidth, IsAntialias = true })
                        canvas.DrawPath(path, paint);
                }
            }

            static SKColor? Color(string value)
            {
                if (value == "none")
                    return null;
                if (SKColor.TryParse(value, out var color))
                    return color;
                var named = typeof(SKColors).GetField(value, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
                return named != null ? (SKColor)named.GetValue(null) : SKColors.Black;
            }

            /// <summary>
            /// In this stub, only translate, scale and matrix are applied; rotate, skewX and skewY
            /// are skipped. SkiaSharp.Svg applies them.
            /// </summary>
            static SKMatrix Parse(string transform)
            {
                var matrix = SKMatrix.CreateIdentity();
                foreach (Match m in Regex.Matches(transform, @"(\w+)\s*\(([^)]*)\)"))
                {
                    var n = Numbers(m.Groups[2].Value);
                    SKMatrix step;
                    switch (m.Groups[1].Value)
                    {
                        case "translate":
                            step = SKMatrix.CreateTranslation(n[0], n.Length > 1 ? n[1] : 0);
                            break;
                        case "scale":
                            step = SKMatrix.CreateScale(n[0], n.Length > 1 ? n[1] : n[0]);
                            break;
                        case "matrix":
                            step = new SKMatrix { ScaleX = n[0], SkewY = n[1], SkewX = n[2], ScaleY = n[3], TransX = n[4], TransY = n[5], Persp2 = 1 };
                            break;
                        default:
                            continue;
                    }

                    matrix = matrix.PreConcat(step);
                }

                return matrix;
            }
        }
    }
}
