/*
 * Code-behind for a compiled XAML view; it passes its type name to BaseContentView's constructor,
 * then calls InitializeComponent to build content.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckmarkFab : BaseContentView
    {
        public CheckmarkFab()
          : base(nameof(CheckmarkFab))
        {
            InitializeComponent();
        }
    }
}
