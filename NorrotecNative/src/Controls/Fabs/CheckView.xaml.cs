/*
 * Shows a two-state check image driven by the bindable IsActive flag. A change to IsActive reaches
 * OnPropertyChanged, which calls ApplyVisuals to set imgCheck to the enabled or disabled SVG
 * resource. Each step runs through CoreUtility.ExecuteMethod under a name prefixed with CheckView.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Core;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CheckView : ContentView
	{
		/// <summary>
		/// The default false raises no change event, so ApplyVisuals first runs when IsActive is
		/// set to true.
		/// </summary>
		public static readonly BindableProperty IsActiveProperty = BindableProperty.Create("IsActive", typeof(bool), typeof(CheckView), false, BindingMode.TwoWay);
		public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(CheckView), null, BindingMode.TwoWay);

		public CheckView()
		{
			InitializeComponent();
		}

		public bool IsActive
		{
			get => (bool)GetValue(IsActiveProperty);
			set => SetValue(IsActiveProperty, value);
		}

		public ICommand Command
		{
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			CoreUtility.ExecuteMethod($"{nameof(CheckView)}.{nameof(OnPropertyChanged)}",
				() =>
				{
					base.OnPropertyChanged(propertyName);
					// Other properties, Command among them, only reach the base handler.
					if (propertyName == nameof(IsActive))
					{
						ApplyVisuals();
					}
				});
		}

		protected void ApplyVisuals()
		{
			CoreUtility.ExecuteMethod($"{nameof(CheckView)}.{nameof(ApplyVisuals)}",
				() =>
				{
					if (IsActive)
					{
						imgCheck.Source = "resource://Norrotec.Native.SVG.fabs.ic_check_enabled.svg";
					}
					else
					{
						imgCheck.Source = "resource://Norrotec.Native.SVG.fabs.ic_check_disabled.svg";
					}
				});
		}
	}
}
