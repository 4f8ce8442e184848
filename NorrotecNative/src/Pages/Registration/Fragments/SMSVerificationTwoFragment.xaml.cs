/*
 * Code-behind for a XAML-defined view that only builds its layout and passes its own type name to
 * its base view.
 */
using Norrotec.Native.Controls.Editors;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Registration.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SMSVerificationTwoFragment : BaseContentView
    {
        public SMSVerificationTwoFragment() : base(nameof(SMSVerificationTwoFragment))
        {
            // Builds the controls declared in the XAML, so named elements can be used only after
            // this call.
            InitializeComponent();
        }
    }
}
