/*
 * Dashboard fragment with a compiled XAML layout, which passes its dashboard item and the string
 * "RedeemFragment" to the base class.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Norrotec.Native.Models.UI;
using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Cards;
using Norrotec.Native.Elements;
using Norrotec.Native.Pages.Fragments.Redeem;
using Xamarin.Forms.PancakeView;



namespace Norrotec.Native.Pages.Fragments.Dashboard
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RedeemFragment : DashboardFragment
	{
		public RedeemFragment(DashboardItem dashboardItem) : base(dashboardItem, nameof(RedeemFragment))
		{
			// Builds the elements declared in the XAML; without this call the page stays empty.
			InitializeComponent();
		}
	}
}
