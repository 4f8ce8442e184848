/*
 * Code-behind for a compiled XAML view that gives BaseContentView its type name before loading its
 * XAML content.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CautionFab : BaseContentView
    {
        public CautionFab()
          : base(nameof(CautionFab))
        {
            InitializeComponent();
        }
    }
}
