/*
 * Code-behind for a compiled XAML content view that passes a fixed name string to its base view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;

namespace Norrotec.Native.Pages.Fragments.Welcome
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomePopupTwoFragment : Elements.BaseContentView
    {
        public WelcomePopupTwoFragment() : base("WelcomePopupTwoFragment")
        {
            // Builds the controls declared in the XAML markup; this runs after the base
            // constructor has received the name.
            InitializeComponent();
        }
    }
}
