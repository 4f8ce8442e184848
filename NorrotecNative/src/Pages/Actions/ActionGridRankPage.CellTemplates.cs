/*
 * Builds the row views for an action rank list: InstructionCellTemplate, SpacerCellTemplate,
 * DividerCellTemplate and RankCellTemplate each create a new ViewCell on every LoadDataTemplate
 * call. Instruction and divider rows bind to properties of the row item, the spacer row ignores
 * it, and the rank row hands the item to a GridRankFragment through the inherited binding context.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Pages.Actions.Fragments;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionGridRankPage : SVGContentPage
    {
        private sealed partial class InstructionCellTemplate
        {
            /// <summary>
            /// Builds a 48-unit-high row whose single label is bound to the item's InstructionText,
            /// so that value is shown as formatted text rather than a plain string.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var textDetails = new Label();
                var wrapper = new StackLayout();
                var root = new ViewCell();

                wrapper.Spacing = 0.0;
                wrapper.HorizontalOptions = LayoutOptions.Fill;
                // A dynamic resource resolves the "Black" key from the resource dictionaries and
                // follows runtime changes to it, so a theme can recolor rows without rebuilding
                // them.
                wrapper.SetDynamicResource(VisualElement.BackgroundColorProperty, "Black");
                wrapper.HeightRequest = 48.0;

                textDetails.SetBinding(Label.FormattedTextProperty, "InstructionText");
                textDetails.Margin = new Thickness(16.0, 0.0, 0.0, 0.0);
                textDetails.FontFamily = "BarlowRegular";
                textDetails.FontSize = 16.0;
                textDetails.SetDynamicResource(Label.TextColorProperty, "White");
                // FillAndExpand makes the label as tall as the 48-unit wrapper, and the centered
                // text alignment then places the text at its vertical middle.
                textDetails.VerticalOptions = LayoutOptions.FillAndExpand;
                textDetails.HorizontalOptions = LayoutOptions.Fill;
                textDetails.VerticalTextAlignment = TextAlignment.Center;

                wrapper.Children.Add(textDetails);
                root.View = wrapper;
                return root;
            }
        }

        private sealed class SpacerCellTemplate
        {
            internal object[] parentValues;
            internal ActionGridRankPage root;

            /// <summary>
            /// Produces an empty 85-unit-high row; nothing is bound, so the row item has no effect
            /// on it.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var gridBox = new BoxView();
                var cell = new ViewCell();

                gridBox.HeightRequest = 85.0;
                gridBox.HorizontalOptions = LayoutOptions.FillAndExpand;

                cell.View = gridBox;
                return cell;
            }
        }

        private sealed class DividerCellTemplate
        {
            internal object[] parentValues;
            internal ActionGridRankPage root;

            /// <summary>
            /// Builds a 48-unit-high grid with a 1-unit line row and a star row that takes what
            /// remains, so 48 - 1 = 47 units hold the label.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var lineRow = new RowDefinition();
                var textRow = new RowDefinition();
                var gridBox = new BoxView();
                var textTitle = new Label();
                var wrapper = new Grid();
                var paddedView = new ViewCell();

                wrapper.HeightRequest = 48.0;
                wrapper.RowSpacing = 0.0;
                lineRow.Height = new GridLength(1);
                wrapper.RowDefinitions.Add(lineRow);
                textRow.Height = GridLength.Star;
                wrapper.RowDefinitions.Add(textRow);

                // Row 0 holds the silver box, which draws the full-width separator line above the
                // text.
                Grid.SetRow(gridBox, 0);
                gridBox.HorizontalOptions = LayoutOptions.FillAndExpand;
                gridBox.BackgroundColor = Color.Silver;
                wrapper.Children.Add(gridBox);

                Grid.SetRow(textTitle, 1);
                textTitle.SetBinding(Label.TextProperty, "Text");
                textTitle.FontFamily = "QuicksandRegular";
                textTitle.FontSize = 11.0;
                textTitle.SetDynamicResource(Label.TextColorProperty, "Black");
                textTitle.Margin = new Thickness(16.0, 0.0, 0.0, 0.0);
                textTitle.VerticalOptions = LayoutOptions.Center;
                wrapper.Children.Add(textTitle);

                paddedView.View = wrapper;
                return paddedView;
            }
        }

        private sealed class RankCellTemplate
        {
            internal object[] parentValues;
            internal ActionGridRankPage root;

            /// <summary>
            /// The fragment gets no explicit binding here and picks up the cell's binding context,
            /// which is the row item.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var fragment = new GridRankFragment();
                var paddedView = new ViewCell();

                paddedView.View = fragment;
                return paddedView;
            }
        }

        private sealed partial class TrailingCellTemplate
        {
            internal object[] parentValues;
            internal ActionGridRankPage root;
        }
    }
}
