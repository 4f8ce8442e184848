/*
 * A content view that builds its component and passes its class name to the base view.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    public partial class CameraFab : Norrotec.Native.Elements.BaseContentView
    {
        public CameraFab() : base(nameof(CameraFab))
        {
            InitializeComponent();
        }
    }
}
