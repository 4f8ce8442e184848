/*
 * Code-behind for a XAML view compiled ahead of time; the constructor passes its own class name to
 * BaseContentView before building the XAML tree.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PhotoUploadingFragment : BaseContentView
    {
        public PhotoUploadingFragment() : base(nameof(PhotoUploadingFragment))
        {
            InitializeComponent();
        }
    }
}
