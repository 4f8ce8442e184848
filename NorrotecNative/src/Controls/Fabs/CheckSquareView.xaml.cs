/*
 * Shows a check square whose embedded SVG image follows the bindable BoxState. Each change to that
 * property reaches OnPropertyChanged, which calls ApplyVisuals to pick one of five resource images
 * for imgCheck. Both steps run inside the base class's ExecuteMethod under their own names.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Core;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckSquareView : BaseContentView
	{
		/// <summary>
		/// Bindings to BoxState default to two-way, so a state set on the view is written back to
		/// the bound source. The default off_disabled raises no change on construction, so
		/// ApplyVisuals is first reached when the state changes.
		/// </summary>
		public static readonly BindableProperty BoxStateProperty = BindableProperty.Create("BoxState", typeof(CheckBoxState), typeof(CheckSquareView), CheckBoxState.off_disabled, BindingMode.TwoWay);
		public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(CheckSquareView), null, BindingMode.TwoWay);

		public CheckSquareView() : base(nameof(CheckSquareView))
		{
			InitializeComponent();
		}

		public CheckBoxState BoxState
		{
			get { return (CheckBoxState)GetValue(BoxStateProperty); }
			set { SetValue(BoxStateProperty, value); }
		}

		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			ExecuteMethod(nameof(OnPropertyChanged),
				() =>
				{
					base.OnPropertyChanged(propertyName);
					// Only BoxState changes swap the image; other properties, including Command,
					// stop after the base handler.
					if (propertyName == nameof(BoxState))
					{
						ApplyVisuals();
					}
				});
		}

		protected void ApplyVisuals()
		{
			ExecuteMethod(nameof(ApplyVisuals),
				() =>
				{
					// A value outside these five cases leaves imgCheck.Source as it was.
					switch (BoxState)
					{
						case CheckBoxState.off_disabled:
							{
								imgCheck.Source = "resource://Norrotec.Native.SVG.fabs.ic_check_square_off_disabled.svg";
							}
							break;
						case CheckBoxState.off_enabled:
							{
								imgCheck.Source = "resource://Norrotec.Native.SVG.fabs.ic_check_square_off_enabled.svg";
							}
							break;
						case CheckBoxState.on_disabled:
							{
								imgCheck.Source = "resource://Norrotec.Native.SVG.fabs.ic_check_square_on_disabled.svg";
							}
							break;
						case CheckBoxState.on_enabled:
							{
								imgCheck.Source = "resource://Norrotec.Native.SVG.fabs.ic_check_square_on_enabled.svg";
							}
							break;
						case CheckBoxState.error:
							{
								imgCheck.Source = "resource://Norrotec.Native.SVG.fabs.ic_check_square_error.svg";
							}
							break;
					}
				});
		}
	}
}
