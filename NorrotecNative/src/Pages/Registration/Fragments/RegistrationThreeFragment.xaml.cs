/*
 * A registration fragment view that exposes two bindable double values, ScrollValue and
 * FragmentHeight, for bindings or a host page to set and read.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Controls.Editors;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Registration.Fragments
{
    public partial class RegistrationThreeFragment: BaseContentView
    {
        /// <summary>
        /// No default value is given, so reads return 0.0 until the value is set or bound.
        /// </summary>
        public static readonly BindableProperty ScrollValueProperty = BindableProperty.Create(nameof(ScrollValue), typeof(double), typeof(RegistrationThreeFragment));
        /// <summary>
        /// This is declared with new, so code that holds the view as a BaseContentView does not
        /// reach this property.
        /// </summary>
        public new static readonly BindableProperty FragmentHeightProperty = BindableProperty.Create(nameof(FragmentHeight), typeof(double), typeof(RegistrationThreeFragment));

        public double ScrollValue
        {
            get { return (double)GetValue(ScrollValueProperty); }
            set { SetValue(ScrollValueProperty, value); }
        }

        public new double FragmentHeight
        {
            get { return (double)GetValue(FragmentHeightProperty); }
            set { SetValue(FragmentHeightProperty, value); }
        }

        public RegistrationThreeFragment() : base(nameof(RegistrationThreeFragment))
        {
            // Builds the layout declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
