/*
 * Code-behind for a compiled-XAML view that derives from BaseContentView instead of plain
 * ContentView.
 */
using FFImageLoading.Forms;
using Norrotec.Native.Elements;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Controls.Fabs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MailFab : BaseContentView
    {
        /// <summary>
        /// Passes the base constructor the string "MailFab", taken from nameof.
        /// </summary>
        public MailFab() : base(nameof(MailFab))
        {
            InitializeComponent();
        }
    }
}
