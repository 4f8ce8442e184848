/*
 * A registration step view that loads its layout from the paired XAML and exposes two bindable
 * double values, ScrollValue and FragmentHeight, which bindings or callers can set.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Controls;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Registration.Fragments
{
	public partial class RegistrationTwoFragment : BaseContentView
	{
		public RegistrationTwoFragment(): base("RegistrationTwoFragment")
		{
			// Builds the elements declared in the XAML, so named elements exist only after this
			// call.
			InitializeComponent();
		}

        /// <summary>
        /// Bindings and styles must use the registered name "ScrollValue", not the property name.
        /// </summary>
        public static readonly BindableProperty ScrollValueProperty =
          BindableProperty.Create("ScrollValue", typeof(double), typeof(RegistrationTwoFragment), null, BindingMode.OneWay);
        public double ScrollValue
        {
            get => (double)GetValue(ScrollValueProperty);
            set => SetValue(ScrollValueProperty, value);
        }

        /// <summary>
        /// OneWay is only the default mode, so a binding can still ask for another mode.
        /// </summary>
        public static readonly BindableProperty FragmentHeightProperty =
          BindableProperty.Create("FragmentHeight", typeof(double), typeof(RegistrationTwoFragment), null, BindingMode.OneWay);
        public double FragmentHeight
        {
            get => (double)GetValue(FragmentHeightProperty);
            set => SetValue(FragmentHeightProperty, value);
        }
	}
}
