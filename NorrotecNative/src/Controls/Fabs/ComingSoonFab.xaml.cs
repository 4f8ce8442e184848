/*
 * Builds a XAML-defined view, passing its own class name to the BaseContentView constructor before
 * the markup loads.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComingSoonFab : BaseContentView
    {
        public ComingSoonFab() : base(nameof(ComingSoonFab))
        {
            InitializeComponent();
        }
    }
}
