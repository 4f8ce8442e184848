/*
 * Code-behind for a compiled XAML view: the constructor passes its own type name to
 * BaseContentView, then builds the XAML-defined content.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraOutlineFab : BaseContentView
    {
        public CameraOutlineFab()
          : base(nameof(CameraOutlineFab))
        {
            InitializeComponent();
        }
    }
}
