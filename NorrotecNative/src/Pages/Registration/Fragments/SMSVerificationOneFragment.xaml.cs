/*
 * Content view whose layout comes from compiled XAML; it passes its own name string to the base
 * constructor.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Registration.Fragments
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SMSVerificationOneFragment : BaseContentView
    {

		public SMSVerificationOneFragment() : base("SMSVerificationOneFragment")
		{
			// Builds the XAML-declared elements; named element fields stay null until this call
			// runs.
			InitializeComponent();
		}
	}
}
