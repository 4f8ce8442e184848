/*
 * Content view whose XAML binds to its own integer PointValue, which defaults to 100 and binds
 * two-way by default.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointFab : BaseContentView
    {
        #region Properties

        public static readonly BindableProperty PointValueProperty = BindableProperty.Create("PointValue", typeof(int), typeof(PointFab), 100, BindingMode.TwoWay);
        public int PointValue
        {
            get { return (int)GetValue(PointValueProperty); }
            set { SetValue(PointValueProperty, value); }
        }

        #endregion
        
        public PointFab() : base("PointFab")
        {
            InitializeComponent();

            // Makes the control its own binding context, so bindings in its XAML resolve against
            // PointValue.
            BindingContext = this;
        }
    }
}
