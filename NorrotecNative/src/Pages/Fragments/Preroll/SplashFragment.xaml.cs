/*
 * Content view that passes its base the name "SplashFragment", then builds the controls declared
 * in its XAML.
 */
namespace Norrotec.Native.Pages.Fragments.Preroll
{
    public partial class SplashFragment : Norrotec.Native.Elements.BaseContentView
    {
        public SplashFragment() : base("SplashFragment")
        {
            this.InitializeComponent();
        }
    }
}
