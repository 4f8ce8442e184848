using System.Runtime.CompilerServices;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard {
    [XamlFilePath("Pages\\Fragments\\Dashboard\\RewardsOverviewFragment.xaml")]
    public partial class RewardsOverviewFragment : DashboardFragment {
    }
}
