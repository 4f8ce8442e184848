/*
 * The constructor half of the partial view passes its type name to the base view and loads the
 * compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScrollFragment : BaseContentView
    {
        public ScrollFragment() : base(nameof(ScrollFragment))
        {
            InitializeComponent();
        }
    }
}
