/*
 * Builds, in code, the item template for the rewards list: each item is a two-row grid with a
 * rounded, cached image bound to ImageSource above a centred white label bound to ItemText. When
 * the item enters the Selected visual state, the grid's background takes the MediumPurple resource
 * colour.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Norrotec.Native.Controls.Cards;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        private DataTemplate CreateRewardItemTemplate()
        {
            // The factory runs for each item the template creates, so every item gets its own
            // grid, state group, image and label.
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Margin = new Thickness(0, 0, 8, 0),
                    RowSpacing = 10
                };
                // Rows of 88 and 21 plus the 10 row spacing make each item 119 units tall, and the
                // first row matches the image's height request.
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(88) });
                grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(21) });

                object mediumPurple;
                // Looks in the fragment's resources first, then in the application's; if neither
                // holds the key, mediumPurple stays null and so does the setter's value.
                if (!Resources.TryGetValue("MediumPurple", out mediumPurple) && Application.Current != null)
                    Application.Current.Resources.TryGetValue("MediumPurple", out mediumPurple);

                var selectedState = new VisualState { Name = "Selected" };
                selectedState.Setters.Add(new Setter
                {
                    Property = VisualElement.BackgroundColorProperty,
                    Value = mediumPurple
                });
                var commonStates = new VisualStateGroup { Name = "CommonStates" };
                commonStates.States.Add(selectedState);
                // Attaching the group to the grid makes a change to the state named Selected apply
                // the background setter.
                VisualStateManager.GetVisualStateGroups(grid).Add(commonStates);

                var image = new CachedImage
                {
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 88,
                    WidthRequest = 124
                };
                image.SetBinding(CachedImage.SourceProperty, "ImageSource");
                Grid.SetRow(image, 0);
                // The crop ratios give the same 124:88 width-to-height shape as the requested
                // image size, so the crop matches the image box before its corners are rounded
                // with radius 28.
                image.Transformations.Add(new RoundedTransformation
                {
                    Radius = 28,
                    CropHeightRatio = 88,
                    CropWidthRatio = 124
                });
                grid.Children.Add(image);

                var label = new Label
                {
                    FontFamily = "QuicksandMedium",
                    FontSize = 12,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                label.SetBinding(Label.TextProperty, "ItemText");
                Grid.SetRow(label, 1);
                grid.Children.Add(label);

                return grid;
            });
        }
    }
}
