/*
 * Dashboard fragment code-behind that loads its compiled XAML and passes rewards image taps to the
 * view model.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardsOverviewFragment : DashboardFragment
    {

        public RewardsOverviewFragment()
        {
            // Builds this fragment's elements from its compiled XAML.
            InitializeComponent();
        }

        void HandleRewardsImageTapped(object sender, EventArgs e) {
            viewModel.OnRewardsImageTapped();
        }
    }
}
