/*
 * A registration view exposing two doubles, a scroll value and a height, as bindable properties
 * that a host page can bind in both directions. Each wrapper property reads and writes through the
 * shared bindable property store.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Registration.Fragments
{
    public partial class RegistrationOneFragment : BaseContentView
    {
        /// <summary>
        /// With TwoWay as the default mode, a binding that sets no explicit mode also pushes values
        /// set here back to its source.
        /// </summary>
        public static readonly BindableProperty ScrollValueProperty = BindableProperty.Create("ScrollValue", typeof(double), typeof(RegistrationOneFragment), null, BindingMode.TwoWay);

        public static readonly BindableProperty FragmentHeightProperty = BindableProperty.Create("FragmentHeight", typeof(double), typeof(RegistrationOneFragment), null, BindingMode.TwoWay);

        public RegistrationOneFragment() :
                base("RegistrationOneFragment")
        {
            // Creates the controls declared in XAML, which don't exist before this call.
            this.InitializeComponent();
        }

        public double ScrollValue
        {
            get
            {
                return ((double)(this.GetValue(ScrollValueProperty)));
            }
            set
            {
                this.SetValue(ScrollValueProperty, value);
            }
        }

        public double FragmentHeight
        {
            get
            {
                return ((double)(this.GetValue(FragmentHeightProperty)));
            }
            set
            {
                this.SetValue(FragmentHeightProperty, value);
            }
        }
    }
}
