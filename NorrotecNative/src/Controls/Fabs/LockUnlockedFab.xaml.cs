/*
 * Code-behind for a view whose layout comes from XAML compiled at build time.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LockUnlockedFab : ContentView
    {
        public LockUnlockedFab()
        {
            // Builds the elements declared in that XAML.
            InitializeComponent();
        }
    }
}
