/*
 * Shows a small reward card with a background photo, a progress value and a lock flag. Changes to
 * the bindable properties are handled in OnPropertyChanged. A new PhotoSource is pushed into the
 * photoBackground element. A new PercentageEarned rebuilds ProgressRectangle, a plain property set
 * through SetProperty.
 */
using System.Runtime.CompilerServices;

using Xamarin.Forms;

using Norrotec.Native.Core;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Controls.Cards
{
    public partial class RewardSmallCard : BaseContentView
    {
        public RewardSmallCard() : base("RewardSmallCard")
        {
            // Builds the XAML elements, including photoBackground, that OnPropertyChanged later
            // writes to.
            InitializeComponent();
        }
		public static readonly BindableProperty PhotoSourceProperty =
			BindableProperty.Create("PhotoSource", typeof(string), typeof(RewardCard), default(string), BindingMode.OneWay);
		public static readonly BindableProperty PercentageEarnedProperty =
			BindableProperty.Create("PercentageEarned", typeof(double), typeof(RewardCard), null, BindingMode.OneWay);

		public static readonly BindableProperty IsLockVisibleProperty =
			BindableProperty.Create("IsLockVisible", typeof(bool), typeof(RewardCard), null, BindingMode.OneWay);

		Rectangle _progressRectangle;

		public Rectangle ProgressRectangle
		{
			get { return _progressRectangle; }
			set { SetProperty(ref _progressRectangle, value); }
		}

		public string PhotoSource
		{
			get { return (string)GetValue(PhotoSourceProperty); }
			set { SetValue(PhotoSourceProperty, value); }
		}
		public double PercentageEarned
		{
			get { return (double)GetValue(PercentageEarnedProperty); }
			set { SetValue(PercentageEarnedProperty, value); }
		}
		public bool IsLockVisible
		{
			get { return (bool)GetValue(IsLockVisibleProperty); }
			set { SetValue(IsLockVisibleProperty, value); }
		}
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged), () =>
			{
				// The base handler runs first, so bindings and listeners see the change before
				// this card reacts; property names other than the two cases below pass through
				// with no extra work.
				base.OnPropertyChanged(propertyName);

				switch (propertyName)
				{
					case nameof(PhotoSource):
						photoBackground.Source = PhotoSource;
						break;
					case nameof(PercentageEarned):
						ProgressRectangle = CreateProgressRectangle();
						break;
				}
			});
		}
		protected Rectangle CreateProgressRectangle()
		{
			return ExecuteFunction(nameof(CreateProgressRectangle), () =>
			{
				// The width is taken directly from PercentageEarned and the height is fixed at 1,
				// so 0.4 gives a rectangle at the origin 0.4 wide and 1 tall; the value is not
				// clamped, so 1.5 gives a width of 1.5.
				return new Rectangle(0, 0, PercentageEarned, 1);
			});
		}
	}
}
