/*
 * Code-behind for a view whose XAML markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Welcome {
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class WelcomePopupOneFragment : Elements.BaseContentView {
    public WelcomePopupOneFragment() : base("WelcomePopupOneFragment") {
      // Builds the XAML-defined elements; without this call the view shows nothing.
      InitializeComponent();
    }
  }
}
