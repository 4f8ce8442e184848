/*
 * Code-behind for a compiled XAML content view that hands the fixed string "ClockFab" to its base
 * view and then builds its layout.
 */
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ClockFab : BaseContentView
    {
        public ClockFab() : base("ClockFab")
        {
            InitializeComponent();
        }
    }
}
