/*
 * Code-behind for a XAML view that loads its compiled layout and passes its own name to its base
 * view.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoPromptFragment : BaseContentView
    {
        public PhotoPromptFragment() : base("PhotoPromptFragment")
        {
            // Builds the elements declared in the XAML, so they exist once construction finishes.
            InitializeComponent();
        }
    }
}
