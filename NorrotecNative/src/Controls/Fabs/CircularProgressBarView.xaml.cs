/*
 * Shows a ring that fills with the ratio of Value to MaxValue and changes color by how close Value
 * is to MaxValue. Callers set Value, MaxValue and the color properties; OnPropertyChanged reacts
 * to some of them by calling ApplyVisualState. ApplyVisualState writes the derived CurrentProgress
 * and CurrentProgressColor, which the XAML layout can bind to, and shows or hides the
 * exclamationPoint element. The ring's state is recomputed only from property changes, never in
 * the constructor.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using System.Runtime.CompilerServices;
using Norrotec.Native.Core;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using ProgressRingControl.Forms.Plugin;

namespace Norrotec.Native.Controls.Fabs
{
	public partial class CircularProgressBarView : ContentView
	{
		public static readonly BindableProperty IsExclamationPointVisibleProperty = BindableProperty.Create("IsExclamationPointVisible",
			typeof(bool), typeof(CircularProgressBarView));

		/// <summary>
		/// Derived color written by ApplyVisualState; its default matches ProgressColor's default,
		/// so the ring starts in the normal color before any recompute.
		/// </summary>
		public static readonly BindableProperty CurrentProgressColorProperty = BindableProperty.Create("CurrentProgressColor",
			typeof(Color), typeof(CircularProgressBarView), defaultValue: Color.FromHex(DEFAULT_RING_COLOR));

		/// <summary>
		/// Derived fill fraction, written only by ApplyVisualState as Value divided by MaxValue.
		/// </summary>
		public static readonly BindableProperty CurrentProgressProperty = BindableProperty.Create("CurrentProgress", typeof(double), typeof(CircularProgressBarView));

		public static readonly BindableProperty RingThicknessProperty = BindableProperty.Create("RingThickness", typeof(int), typeof(CircularProgressBarView), 2);

		public static readonly BindableProperty ValueProperty = BindableProperty.Create("Value", typeof(int), typeof(CircularProgressBarView));

		public static readonly BindableProperty MaxValueProperty = BindableProperty.Create("MaxValue", typeof(int), typeof(CircularProgressBarView));

		public static readonly BindableProperty TrackColorProperty = BindableProperty.Create("TrackColor",
			typeof(Color), typeof(CircularProgressBarView), defaultValue: Color.FromHex(DEFAULT_TRACK_COLOR));

		public static readonly BindableProperty ProgressColorProperty = BindableProperty.Create("ProgressColor",
			typeof(Color), typeof(CircularProgressBarView), defaultValue: Color.FromHex(DEFAULT_RING_COLOR));

		public static readonly BindableProperty ErrorColorProperty = BindableProperty.Create("ErrorColor",
			typeof(Color), typeof(CircularProgressBarView), defaultValue: Color.FromHex(DEFAULT_ERROR_COLOR));

		public static readonly BindableProperty WarningColorProperty = BindableProperty.Create("WarningColor",
			typeof(Color), typeof(CircularProgressBarView), defaultValue: Color.FromHex(DEFAULT_WARNING_COLOR));

		/// <summary>
		/// These are compile-time constants, so the static property initializers above can use them
		/// despite appearing earlier in the class.
		/// </summary>
		private const string DEFAULT_WARNING_COLOR = "#FFCD3C";

		private const string DEFAULT_RING_COLOR = "#2F80ED";

		private const string DEFAULT_TRACK_COLOR = "#D9D9D9";

		private const string DEFAULT_ERROR_COLOR = "#EB5757";
		public CircularProgressBarView()
		{
			InitializeComponent();
		}

		public bool IsExclamationPointVisible
		{
			get
			{
				return (bool)GetValue(IsExclamationPointVisibleProperty);
			}
			set
			{
				SetValue(IsExclamationPointVisibleProperty, value);
			}
		}

		public Color CurrentProgressColor
		{
			get { return (Color)GetValue(CurrentProgressColorProperty); }
			set { SetValue(CurrentProgressColorProperty, value); }
		}

		public double CurrentProgress
		{
			get { return (double)GetValue(CurrentProgressProperty); }
			set { SetValue(CurrentProgressProperty, value); }
		}

		public int RingThickness
		{
			get { return (int)GetValue(RingThicknessProperty); }
			set { SetValue(RingThicknessProperty, value); }
		}

		public int Value
		{
			get { return (int)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public int MaxValue
		{
			get { return (int)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}

		public Color TrackColor
		{
			get { return (Color)GetValue(TrackColorProperty); }
			set { SetValue(TrackColorProperty, value); }
		}

		public Color ProgressColor
		{
			get { return (Color)GetValue(ProgressColorProperty); }
			set { SetValue(ProgressColorProperty, value); }
		}

		public Color ErrorColor
		{
			get { return (Color)GetValue(ErrorColorProperty); }
			set { SetValue(ErrorColorProperty, value);  }
		}

		public Color WarningColor
		{
			get { return (Color)GetValue(WarningColorProperty); }
			set { SetValue(WarningColorProperty, value); }
		}

		/// <summary>
		/// Value, MaxValue, ProgressColor and ErrorColor trigger a recompute; other properties,
		/// such as WarningColor, only take effect at the next such change.
		/// </summary>
		protected override void OnPropertyChanged([CallerMemberName]string propertyName = null)
		{
			CoreUtility.ExecuteMethod("CircularProgressBarView.OnPropertyChanged", () =>
			{
				base.OnPropertyChanged(propertyName);
				// CurrentProgress and CurrentProgressColor are not listed, so their assignment
				// inside ApplyVisualState raises this method again without recursing into another
				// recompute.
				switch (propertyName)
				{
					case nameof(Value):
					case nameof(MaxValue):
						ApplyVisualState();
						break;
					case nameof(ProgressColor):
					case nameof(ErrorColor):
						ApplyVisualState();
						break;
				}
			});
		}

		protected void ApplyVisualState()
		{
			CoreUtility.ExecuteMethod("CircularProgressBarView.ApplyVisualState", () =>
			{
				// A zero or negative Value gives an empty ring; otherwise the ratio can exceed 1,
				// for example Value 12 and MaxValue 10 give 1.2.
				if (Value <= 0)
				{
					CurrentProgress = 0;
				}
				else
				{
					CurrentProgress = (double)Value / MaxValue;
				}

				// Order matters: MaxValue at or below zero is checked first, then overflow, then
				// the warning band, so an overflow such as 12 of 10 shows the error color rather
				// than the warning color.
				if (MaxValue <= 0)
				{
					CurrentProgressColor = ProgressColor;
					exclamationPoint.IsVisible = false;
				}
				else if (Value > MaxValue)
				{
					CurrentProgressColor = ErrorColor;
					exclamationPoint.IsVisible = true;
				}
				else if (CurrentProgress > 0.75)
				{
					CurrentProgressColor = WarningColor;
					exclamationPoint.IsVisible = false;
				}
				else
				{
					CurrentProgressColor = ProgressColor;
					exclamationPoint.IsVisible = false;
				}
			});
		}
	}
}
