/*
 * Builds in code one three-column row for the referrals table. The left cell shows the item's
 * Email, with a second line of joined text and rewarded date shown only when the item has joined.
 * The middle cell shows approval status text and the right cell shows points. The grid's
 * BackgroundColor is bound into the inner stack layout and labels, so setting it on the grid
 * recolours the whole row. Resource lookups go through FindStaticResource, which checks the page's
 * own dictionary before the application's.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace Norrotec.Native.Pages.Referrals
{
    public partial class FriendReferralsPage : BaseContentPage
    {
        /// <summary>
        /// Returns the Grid typed as object, so callers must cast it to use it as a view. Every
        /// binding below without an explicit source resolves against the BindingContext the
        /// returned grid receives, which reaches its children through inheritance.
        /// </summary>
        internal object CreateLastReferralRow()
        {
            // The fixed column widths add up to the row width: 158 + 87 + 98 = 343, the
            // WidthRequest. With zero row and column spacing, the three cells fill the 343 by 65
            // row exactly, with no gaps between borders.
            Grid grid = new Grid
                        {
                            BackgroundColor = (Color)FindStaticResource("DarkBlue"),
                            ColumnDefinitions =
                            {
                                new ColumnDefinition { Width = new GridLength(158d) },
                                new ColumnDefinition { Width = new GridLength(87d) },
                                new ColumnDefinition { Width = new GridLength(98d) }
                            },
                            HeightRequest = 65d,
                            RowSpacing = 0d,
                            ColumnSpacing = 0d,
                            WidthRequest = 343d
                        };

            // CornerRadius takes topLeft, topRight, bottomLeft and bottomRight in that order. Only
            // the bottom-left corner is rounded here, and the right cell rounds only bottom-right,
            // giving the table a rounded bottom edge.
            PancakeView leftPancakeView = new PancakeView
                                          {
                                              CornerRadius = new CornerRadius(0d, 0d, 10d, 0d),
                                              Border = new Border
                                                       {
                                                           Thickness = 1,
                                                           Color = (Color)FindStaticResource("TableRowPancakeViewBorder")
                                                       }
                                          };

            StackLayout stackLayout = new StackLayout
                                      {
                                          VerticalOptions = LayoutOptions.CenterAndExpand,
                                          Spacing = 0d
                                      };
            // The colour is bound rather than copied, so later changes to the grid's
            // BackgroundColor also reach this stack layout.
            stackLayout.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", source: grid));

            Label labelFirstName = new Label
                                   {
                                       HorizontalOptions = LayoutOptions.Fill,
                                       VerticalOptions = LayoutOptions.Center,
                                       HorizontalTextAlignment = TextAlignment.Center,
                                       VerticalTextAlignment = TextAlignment.Center,
                                       TextColor = Color.White,
                                       FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("12"),
                                       FontFamily = "QuicksandSemiBold"
                                   };
            // Shows the row item's Email in the top line of the left cell.
            labelFirstName.SetBinding(Label.TextProperty, new Binding("Email"));

            Span joinedSpan = new Span();
            // This span uses the page itself as its source, so it reads ViewModel.Joined from the
            // page rather than from the row item. Every row built by this method therefore shows
            // the same joined text.
            joinedSpan.SetBinding(Span.TextProperty, new Binding("ViewModel.Joined", source: this));

            Span rewardedDateSpan = new Span();
            // The " {0}" format adds a leading space before the date. For example, joined text
            // "Joined" and date text D display together as "Joined D".
            rewardedDateSpan.SetBinding(Span.TextProperty, new Binding("DetailInfo.FormattedRewardedDate", stringFormat: " {0}"));

            Label labelRelationshipType = new Label
                                          {
                                              HorizontalOptions = LayoutOptions.Fill,
                                              HorizontalTextAlignment = TextAlignment.Center,
                                              VerticalOptions = LayoutOptions.Start,
                                              VerticalTextAlignment = TextAlignment.Start,
                                              TextColor = Color.White,
                                              FormattedText = new FormattedString
                                                              {
                                                                  Spans =
                                                                  {
                                                                      joinedSpan,
                                                                      rewardedDateSpan
                                                                  }
                                                              },
                                              FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("12"),
                                              FontFamily = "QuicksandMedium"
                                          };
            // When DetailInfo.HasJoined is false, the whole second line is hidden, both spans
            // included, and only the email line stays visible.
            labelRelationshipType.SetBinding(VisualElement.IsVisibleProperty, new Binding("DetailInfo.HasJoined"));
            
            stackLayout.Children.Add(labelFirstName);
            stackLayout.Children.Add(labelRelationshipType);
            leftPancakeView.Content = stackLayout;
            // Children.Add(view, column, row) places the left cell in column 0, row 0.
            grid.Children.Add(leftPancakeView, 0, 0);

            PancakeView middlePancakeView = new PancakeView
                                            {
                                                Border = new Border
                                                         {
                                                             Thickness = 1,
                                                             Color = (Color)FindStaticResource("TableRowPancakeViewBorder")
                                                         }
                                            };

            Label labelApprovalStatus = new Label
                                        {
                                            HorizontalOptions = LayoutOptions.Fill,
                                            HorizontalTextAlignment = TextAlignment.Center,
                                            VerticalOptions = LayoutOptions.Fill,
                                            VerticalTextAlignment = TextAlignment.Center,
                                            TextColor = Color.White,
                                            FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("12"),
                                            FontFamily = "QuicksandSemiBold"
                                        };
            labelApprovalStatus.SetBinding(Label.TextProperty, new Binding("DetailInfo.ApprovalStatusText"));
            // Binds the label's background to the grid's colour, in the same way as the left
            // cell's stack layout.
            labelApprovalStatus.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", source: grid));

            middlePancakeView.Content = labelApprovalStatus;
            // The middle cell sets no CornerRadius, so it stays square between the two rounded
            // outer cells.
            grid.Children.Add(middlePancakeView, 1, 0);

            PancakeView rightPancakeView = new PancakeView
                                           {
                                               CornerRadius = new CornerRadius(0d, 0d, 0d, 10d),
                                               Border = new Border
                                                        {
                                                            Thickness = 1,
                                                            Color = (Color)FindStaticResource("TableRowPancakeViewBorder")
                                                        }
                                           };

            Label labelPoints = new Label
                                {
                                    HorizontalOptions = LayoutOptions.Fill,
                                    HorizontalTextAlignment = TextAlignment.Center,
                                    VerticalOptions = LayoutOptions.Fill,
                                    VerticalTextAlignment = TextAlignment.Center,
                                    TextColor = Color.White,
                                    FontSize = (double)new FontSizeConverter().ConvertFromInvariantString("12"),
                                    FontFamily = "QuicksandSemiBold"
                                };
            labelPoints.SetBinding(Label.TextProperty, new Binding("DetailInfo.Points"));
            // Binds the points label's background to the grid's colour, in the same way as the
            // other cells.
            labelPoints.SetBinding(VisualElement.BackgroundColorProperty, new Binding("BackgroundColor", source: grid));

            rightPancakeView.Content = labelPoints;
            // The right cell goes in column 2, completing the three cells of row 0.
            grid.Children.Add(rightPancakeView, 2, 0);
            
            return grid;
        }

        /// <summary>
        /// Looks a key up first in this page's Resources, when that dictionary exists, and
        /// otherwise in Application.Current.Resources. Callers cast the result straight to Color,
        /// so each key they pass must hold a Color value.
        /// </summary>
        private object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out object value))
                return value;

            // Reached when the page has no Resources or the key is not in them. Here the key is
            // read from the application dictionary through its indexer, with no TryGetValue check.
            return Application.Current.Resources[key];
        }
    }
}
