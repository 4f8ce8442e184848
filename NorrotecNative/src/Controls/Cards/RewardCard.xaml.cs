/*
 * Displays a reward card with a photo, a progress bar and a lock flag, driven by three bindable
 * properties. When PhotoSource or PercentageEarned changes, OnPropertyChanged copies the photo
 * into the photoBackground image or rebuilds ProgressRectangle. The constructor builds the first
 * rectangle and derives ImageWidth from the screen size.
 */
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Cards
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RewardCard
	{
		
		public static readonly BindableProperty PhotoSourceProperty 
			= BindableProperty.Create(
				nameof(PhotoSource),
				typeof(string), typeof(RewardCard)
			);

		public static readonly BindableProperty PercentageEarnedProperty 
			= BindableProperty.Create(
				nameof(PercentageEarned),
				typeof(double), typeof(RewardCard)
			);

		public static readonly BindableProperty IsLockVisibleProperty 
			= BindableProperty.Create(
				nameof(IsLockVisible),
				typeof(bool), typeof(RewardCard)
			);
		
		
		/// <summary>
		/// Backing fields for the two plain (non-bindable) properties, which are set through
		/// SetProperty.
		/// </summary>
		Rectangle _progressRectangle;
		double _imageWidth;
		public Rectangle ProgressRectangle { get => _progressRectangle; set => SetProperty(ref _progressRectangle, value); }
		public double ImageWidth { get => _imageWidth; set => SetProperty(ref _imageWidth, value); }
		public string PhotoSource { get => (string) GetValue(PhotoSourceProperty); set => SetValue(PhotoSourceProperty, value); }
		public double PercentageEarned { get => (double) GetValue(PercentageEarnedProperty); set => SetValue(PercentageEarnedProperty, value); }
		public bool IsLockVisible { get => (bool) GetValue(IsLockVisibleProperty); set => SetValue(IsLockVisibleProperty, value); }
		
		protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				base.OnPropertyChanged(propertyName);
				switch (propertyName)
				{
					// Other property names, including IsLockVisible, fall through with no extra
					// work here.
					case nameof(PhotoSource):
					{
						photoBackground.Source = PhotoSource;
						break;
					}
					case nameof(PercentageEarned):
					{
						ProgressRectangle = CreateProgressRectangle();
						break;
					}
				}
			}, null, false);
		}
		
		public RewardCard() : base(nameof(RewardCard))
		{
			InitializeComponent();
			// Built here as well, because the switch only runs once PercentageEarned is set.
			ProgressRectangle = CreateProgressRectangle();
			InitializeUI();
		}

		protected void InitializeUI()
		{
			ExecuteMethod(nameof(InitializeUI), () =>
			{
				var displayInfo = DeviceDisplay.MainDisplayInfo;
				// Converts pixels to device-independent units, e.g. 1080 px at density 3 gives
				// 360, so ImageWidth becomes 324.
				double widthDp = displayInfo.Width / displayInfo.Density;
				ImageWidth = widthDp * 0.9;
			}, null, false);
		}

		/// <summary>
		/// PercentageEarned becomes the width at full height, e.g. 0.4 gives (0, 0, 0.4, 1); its
		/// range is not checked.
		/// </summary>
		protected Rectangle CreateProgressRectangle() => ExecuteFunction<Rectangle>(nameof(CreateProgressRectangle), () => new Rectangle(0, 0, PercentageEarned, 1), null, false);
	}    
}
