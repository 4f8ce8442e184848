using System;
using System.IO;
using System.Runtime.CompilerServices;
using SkiaSharp;
using SkiaSharp.Extended.Svg;
using SkiaSharp.Views.Forms;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls
{
	public partial class SvgImageView : BaseContentView
	{
		public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create("ImageSource", typeof(string), typeof(SvgImageView), null, BindingMode.OneWay);
		public string ImageSource
		{
			get { return (string)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		public SvgImageView() : base(nameof(SvgImageView))
		{
			InitializeComponent();
		}

		#region CANVAS

		private void skCanvas_PaintSurface(object sender, SKPaintSurfaceEventArgs e)
		{
			ExecuteMethod(nameof(skCanvas_PaintSurface), () =>
			{
				var surface = e.Surface;
				var canvas = surface.Canvas;

				// Clearing before the checks means an empty or unsupported source shows a blank
				// canvas instead of the last image.
				canvas.Clear();

				if (string.IsNullOrWhiteSpace(ImageSource))
				{
					return;
				}

				if (ImageSource.StartsWith("resource://"))
				{
					string resourceID = ImageSource.Replace("resource://", "");
					var svg = new SKSvg();
					using (var svgStream = GetType().Assembly.GetManifestResourceStream(resourceID))
					{
						svg.Load(svgStream);
						var info = e.Info;

						// The order matters: move the origin to the canvas centre, scale, then
						// shift by the negated view-box midpoint, so the SVG's centre lands on the
						// canvas centre.
						canvas.Translate(info.Width / 2f, info.Height / 2f);

						var bounds = svg.ViewBox;

						// compare the width and height of the svg to the available space
						var xRatio = info.Width / bounds.Width;
						var yRatio = info.Height / bounds.Height;

						// Example: a 400x200 canvas with a 100x100 view box gives ratios 4 and 2.
						// The smaller, 2, keeps the whole image visible and keeps its aspect
						// ratio.
						var ratio = Math.Min(xRatio, yRatio);

						// scale x/y to best fix while maintaining aspect ratio
						canvas.Scale(ratio);

						// move the image back into view
						canvas.Translate(-bounds.MidX, -bounds.MidY);

						// draw
						canvas.DrawPicture(svg.Picture, null);
					}
				}
			});
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				base.OnPropertyChanged(propertyName);

				// Only ImageSource changes cause a repaint.
				if (propertyName == ImageSourceProperty.PropertyName)
				{
					skCanvas.InvalidateSurface();
				}
			});
			
		}
		#endregion
	}
}
