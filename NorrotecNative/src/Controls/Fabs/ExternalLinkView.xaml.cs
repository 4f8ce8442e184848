/*
 * Builds a XAML-defined view; its class name goes to the BaseContentView constructor, then
 * InitializeComponent loads the markup.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExternalLinkView : BaseContentView
    {
        public ExternalLinkView() : base(nameof(ExternalLinkView))
        {
            InitializeComponent();
        }
    }
}
