/*
 * Builds, in code, the view tree for one rewards overview card: a header with a bound title and a
 * "View details" tap target, bound details text, a separator, a horizontally scrolling list of
 * persona items and a centred footnote badge. None of the bindings names a source, so each one
 * resolves against the BindingContext that the returned grid inherits. That context must therefore
 * expose Title, ViewDetailsCommand, Details, PersonaItems and Footnote. Styles and one colour come
 * from resource keys, so the card takes whatever those keys hold in the enclosing resource
 * dictionaries at run time.
 */
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        private sealed class RewardsOverviewCardTemplate
        {
            /// <summary>
            /// Each call builds a new tree, so no views are shared between cards; the object return
            /// type matches the Func&lt;object&gt; that a Xamarin.Forms DataTemplate accepts.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid();

                // The 16 bottom margin spaces stacked cards apart, and the 13.5 sides inset each
                // card from its container's edges.
                var cardFrame = new Frame
                {
                    Margin = new Thickness(13.5, 0d, 13.5, 16d),
                    Padding = new Thickness(16d)
                };
                // A dynamic resource is applied again if the keyed style changes; if the key is
                // absent, the frame keeps its default look.
                cardFrame.SetDynamicResource(VisualElement.StyleProperty, "RewardsOverviewCardFrameStyle");

                var contentStack = new StackLayout
                {
                    Spacing = 16d
                };

                var headerStack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal
                };

                // FillAndExpand lets the title take the leftover header width, which pushes the
                // "View details" link to the right edge.
                var titleLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 16d,
                    FontFamily = "QuicksandMedium",
                    TextColor = Color.White
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                headerStack.Children.Add(titleLabel);

                var viewDetailsLabel = new Label
                {
                    Text = "View details",
                    TextColor = Color.FromHex("#3589F9"),
                    FontSize = 12d,
                    VerticalOptions = LayoutOptions.Center,
                    FontFamily = "QuicksandMedium"
                };
                var viewDetailsTap = new TapGestureRecognizer();
                // Only this tap runs the command; if the context has no ViewDetailsCommand, the
                // binding leaves the command null and a tap does nothing.
                viewDetailsTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ViewDetailsCommand"));
                viewDetailsLabel.GestureRecognizers.Add(viewDetailsTap);
                headerStack.Children.Add(viewDetailsLabel);

                contentStack.Children.Add(headerStack);

                var detailsLabel = new Label
                {
                    FontSize = 14d,
                    FontFamily = "QuicksandMedium",
                    TextColor = Color.White
                };
                detailsLabel.SetBinding(Label.TextProperty, new Binding("Details"));
                contentStack.Children.Add(detailsLabel);

                var separator = new BoxView();
                separator.SetDynamicResource(VisualElement.StyleProperty, "horizontalLineStyle");
                contentStack.Children.Add(separator);

                // The fixed 190 height sets the row's height however many persona items are bound.
                var personaCollection = new CollectionView
                {
                    HeightRequest = 190d,
                    SelectionMode = SelectionMode.None,
                    HorizontalScrollBarVisibility = ScrollBarVisibility.Never
                };
                personaCollection.SetBinding(ItemsView.ItemsSourceProperty, new Binding("PersonaItems"));
                // The keyed template may be a DataTemplateSelector, which chooses a template for
                // each item.
                personaCollection.SetDynamicResource(ItemsView.ItemTemplateProperty, "rewardsDataTemplateSelector");
                personaCollection.ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal);
                contentStack.Children.Add(personaCollection);

                var footnoteFrame = new Frame
                {
                    CornerRadius = 5f,
                    HasShadow = false,
                    Padding = new Thickness(10d, 5d, 10d, 5d),
                    HorizontalOptions = LayoutOptions.Center
                };
                footnoteFrame.SetDynamicResource(VisualElement.BackgroundColorProperty, "DarkBlue");

                var footnoteLabel = new Label
                {
                    VerticalOptions = LayoutOptions.Center
                };
                // FormattedText takes a FormattedString, so Footnote must supply spans rather than
                // plain text, and the label sets no font or colour of its own.
                footnoteLabel.SetBinding(Label.FormattedTextProperty, new Binding("Footnote"));
                footnoteFrame.Content = footnoteLabel;
                contentStack.Children.Add(footnoteFrame);

                cardFrame.Content = contentStack;
                grid.Children.Add(cardFrame);

                return grid;
            }
        }
    }
}
