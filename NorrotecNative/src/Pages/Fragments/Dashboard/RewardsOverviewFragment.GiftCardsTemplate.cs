/*
 * Builds the data template for one reward card in a list. Each item bound to the template gets a
 * purple frame that stacks, from top to bottom: a header row with its title and a tappable "View
 * details" link, a details line, a horizontal list of persona items, and a centred footnote box.
 * Every value comes from string binding paths resolved against the item's BindingContext, so the
 * item type must expose Title, ViewDetailsCommand, Details, PersonaItems and Footnote.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        private DataTemplate CreateRewardCardTemplate()
        {
            // The factory lambda runs each time a card view is created, so every card gets its own
            // labels, recognizer and nested list rather than sharing views.
            return new DataTemplate(() =>
            {
                var titleLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 16,
                    FontFamily = "QuicksandMedium",
                    TextColor = Color.White
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var viewDetailsTap = new TapGestureRecognizer();
                // The command is bound on the recognizer, so a tap runs the item's
                // ViewDetailsCommand with no CommandParameter.
                viewDetailsTap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewDetailsCommand");

                var viewDetailsLabel = new Label
                {
                    Text = "View details",
                    TextColor = Color.FromHex("#3589F9"),
                    FontSize = 12,
                    VerticalOptions = LayoutOptions.Center,
                    FontFamily = "QuicksandMedium"
                };
                viewDetailsLabel.GestureRecognizers.Add(viewDetailsTap);

                var headerLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };
                headerLayout.Children.Add(titleLabel);
                headerLayout.Children.Add(viewDetailsLabel);

                var detailsLabel = new Label
                {
                    FontSize = 12,
                    FontFamily = "QuicksandMedium",
                    TextColor = Color.White
                };
                detailsLabel.SetBinding(Label.TextProperty, "Details");

                // The nested horizontal list shows the card's PersonaItems.
                // CreateRewardItemTemplate is called again for each card built, so each nested
                // list gets its own item template.
                var personaItemsView = new CollectionView
                {
                    HeightRequest = 135,
                    SelectionMode = SelectionMode.None,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                    ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal),
                    ItemTemplate = CreateRewardItemTemplate()
                };
                personaItemsView.SetBinding(ItemsView.ItemsSourceProperty, "PersonaItems");

                var footnoteLabel = new Label
                {
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                // Bound to FormattedText rather than Text, so Footnote must supply a
                // FormattedString.
                footnoteLabel.SetBinding(Label.FormattedTextProperty, "Footnote");

                var footnoteFrame = new Frame
                {
                    BackgroundColor = (Color)Application.Current.Resources["DarkBlue"],
                    CornerRadius = 5,
                    HasShadow = false,
                    Padding = new Thickness(10, 5, 10, 5),
                    HorizontalOptions = LayoutOptions.Center,
                    Content = footnoteLabel
                };

                var contentLayout = new StackLayout
                {
                    Spacing = 16
                };
                contentLayout.Children.Add(headerLayout);
                contentLayout.Children.Add(detailsLabel);
                contentLayout.Children.Add(personaItemsView);
                contentLayout.Children.Add(footnoteFrame);

                var cardFrame = new Frame
                {
                    BackgroundColor = (Color)Application.Current.Resources["MediumPurple"],
                    CornerRadius = 6.5f,
                    HasShadow = false,
                    Margin = new Thickness(13.5, 0, 13.5, 16),
                    Padding = new Thickness(16),
                    Content = contentLayout
                };

                // The Grid is the template's root view. The frame's margin of 13.5 on each side
                // and 16 below spaces consecutive cards apart.
                var root = new Grid();
                root.Children.Add(cardFrame);
                return root;
            });
        }
    }
}
