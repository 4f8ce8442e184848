/*
 * Builds a data template whose labels show each bound item as small white text, taking the colour
 * from the page's own resources first and then from the application-wide resources.
 */
namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    using Xamarin.Forms;

    public partial class RewardsOverviewFragment : DashboardFragment
    {
        private DataTemplate CreateTextLabelTemplate()
        {
            // The factory runs each time content is created from the template, so every item gets
            // a new Label and a fresh resource lookup.
            return new DataTemplate(() =>
            {
                var label = new Label
                {
                    HorizontalOptions = LayoutOptions.Start,
                    Margin = new Thickness(16, 8, 16, 8),
                    FontFamily = "BarlowRegular",
                    HorizontalTextAlignment = TextAlignment.Start,
                    FontSize = 12,
                    TextColor = (Color)FindStaticResource("White")
                };
                // Binding to "." shows the bound item itself, converted to text, rather than one
                // of its properties.
                label.SetBinding(Label.TextProperty, new Binding("."));
                return label;
            });
        }

        private object FindStaticResource(string key)
        {
            // Page-level resources win over application resources that use the same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            // Reached when neither dictionary holds the key; because the lookup sits inside the
            // template factory, the exception surfaces when a label is created.
            throw new System.Collections.Generic.KeyNotFoundException($"StaticResource not found for key {key}");
        }
    }
}
