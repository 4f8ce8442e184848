using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShieldStarFab : Norrotec.Native.Elements.BaseContentView
    {
        /// <summary>
        /// Passes the fixed string "ShieldStarFab" to the BaseContentView constructor before the
        /// XAML content is built.
        /// </summary>
        public ShieldStarFab() : base ("ShieldStarFab")
        {
            InitializeComponent();
        }
    }
}
