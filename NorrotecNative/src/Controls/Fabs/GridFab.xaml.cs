/*
 * Builds a XAML-defined view, handing its class name to BaseContentView before InitializeComponent
 * loads the markup.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GridFab : BaseContentView
    {
        public GridFab() : base(nameof(GridFab))
        {
            InitializeComponent();
        }
    }
}
