/*
 * Builds the view for one row of the multiple choice page: a white horizontal row holding a 32 by
 * 32 icon box and a label. Every binding uses a bare path, so each one resolves against the row's
 * binding context. A tap anywhere on the row runs ToggleCommand. Four SVG icons sit stacked at the
 * same spot in the icon box, and their bound visibility properties decide which one shows.
 */
using Norrotec.Native.Controls;
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Actions
{
    /// <summary>
    /// Page for multiple choice action
    /// </summary>
    public partial class ActionMultipleChoicePage : SVGContentPage
    {
        /// <summary>
        /// Returns the row template. The caller must give it a binding context that has
        /// ToggleCommand, FormattedText and the four visibility properties.
        /// </summary>
        private View CreateChoiceItemView()
        {
            var layout = new StackLayout
            {
                Spacing = 0d,
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.White,
                Padding = new Thickness(16d, 16d, 16d, 12d)
            };

            // The gesture sits on the whole row rather than on the icon, so a tap on the label or
            // the padding also toggles the choice.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleCommand");
            layout.GestureRecognizers.Add(tapGesture);

            // The icon box is 32 wide, and each 24-wide icon is placed at offset 4, so 4 + 24 + 4
            // = 32 centres it. All four icons overlap at that position.
            var iconLayout = new RelativeLayout
            {
                HeightRequest = 32d,
                WidthRequest = 32d,
                HorizontalOptions = LayoutOptions.Start
            };
            ((System.Collections.Generic.IList<View>)iconLayout.Children).Add(CreateChoiceIcon("CheckSelectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.check_selected.svg"));
            ((System.Collections.Generic.IList<View>)iconLayout.Children).Add(CreateChoiceIcon("CheckDeselectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.check_deselected.svg"));
            ((System.Collections.Generic.IList<View>)iconLayout.Children).Add(CreateChoiceIcon("RadioSelectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_selected.svg"));
            ((System.Collections.Generic.IList<View>)iconLayout.Children).Add(CreateChoiceIcon("RadioDeselectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_deselected.svg"));
            layout.Children.Add(iconLayout);

            // FillAndExpand lets the label take the row's remaining width after the padding, the
            // 32-wide icon box and the label's 16 left margin.
            var label = new Label
            {
                Margin = new Thickness(16d, 0d, 0d, 0d),
                FontFamily = "BarlowRegular",
                FontSize = 18d,
                TextColor = FindColorResource("DarkGrey"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start
            };
            // The label binds FormattedText rather than Text, so the bound value supplies the
            // styled spans.
            label.SetBinding(Label.FormattedTextProperty, "FormattedText");
            layout.Children.Add(label);

            return layout;
        }

        private static SvgImageView CreateChoiceIcon(string visibilityPath, string imageSource)
        {
            var icon = new SvgImageView
            {
                HeightRequest = 24d,
                WidthRequest = 24d,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // The visibility path passed in names the context property that shows or hides this
            // icon.
            icon.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
            // The constant 4, 4, 24, 24 constraints fix the icon at the centre of the 32-unit box.
            icon.SetValue(RelativeLayout.XConstraintProperty, Constraint.Constant(4d));
            icon.SetValue(RelativeLayout.YConstraintProperty, Constraint.Constant(4d));
            icon.SetValue(RelativeLayout.WidthConstraintProperty, Constraint.Constant(24d));
            icon.SetValue(RelativeLayout.HeightConstraintProperty, Constraint.Constant(24d));
            icon.SetValue(SvgImageView.ImageSourceProperty, imageSource);
            return icon;
        }
    }
}
