/*
 * Builds the per-item template that shows an item's Details text as a small, half-transparent
 * white label in a padded stack layout.
 */
using Norrotec.Native.Helpers;
using Plugin.GoogleAnalytics;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        /// <summary>
        /// Each access returns a new DataTemplate, and its factory runs once per item, so items
        /// never share a label.
        /// </summary>
        private DataTemplate DetailsItemTemplate => new DataTemplate(() =>
        {
            var detailsLabel = new Label();
            // The path resolves against each item's binding context.
            detailsLabel.SetBinding(Label.TextProperty, "Details");
            detailsLabel.FontFamily = "QuicksandMedium";
            detailsLabel.FontSize = 12;
            detailsLabel.TextColor = Color.White;
            detailsLabel.Opacity = 0.5;

            var detailsLayout = new StackLayout
            {
                Padding = new Thickness(16, 0, 16, 16)
            };
            detailsLayout.Children.Add(detailsLabel);
            return detailsLayout;
        });
    }
}
