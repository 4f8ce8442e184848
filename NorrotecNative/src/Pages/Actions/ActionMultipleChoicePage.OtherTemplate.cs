/*
 * Builds, in code, the row view for one option of the multiple-choice page: a white horizontal row
 * holding a 32-unit icon box followed by two labels. Every element gets its state through one-way
 * bindings to the row's binding context. The item bound to the row therefore decides which of the
 * four stacked icons is visible, what the labels show and which command a tap runs. No state is
 * shared between rows, because each call to LoadDataTemplate builds and returns a fresh layout.
 */
using Xamarin.Forms;

using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionMultipleChoicePage : SVGContentPage
    {
        #region DATA TEMPLATES

        /// <summary>
        /// The row shown for each option: a tappable line holding the check or radio icon
        /// that reflects the selection, followed by the option's text or value.
        /// </summary>
        private sealed class OtherOptionTemplate
        {
            /// <summary>
            /// Builds the row layout for a single option.
            /// </summary>
            /// <returns>The row layout.</returns>
            internal object LoadDataTemplate()
            {
                // The recognizer is attached to the whole row, so a tap anywhere on it runs the
                // bound item's ToggleCommand, including the padding, icon box and labels.
                var toggleGesture = new TapGestureRecognizer();
                toggleGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ToggleCommand", mode: BindingMode.OneWay));

                // All four icons get the same size and centring and are later pinned to one spot
                // in the icon box, so on screen only their bound visibility tells them apart. If
                // several flags are true at once, they overlap, and later children are drawn above
                // earlier ones.
                var checkSelected = new Controls.SvgImageView()
                {
                    HeightRequest = 24,
                    WidthRequest = 24,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    ImageSource = "resource://Norrotec.Native.SVG.actions.multiplechoice.check_selected.svg"
                };
                // Because visibility is bound rather than set in code, the icon switches without
                // rebuilding the row whenever the item raises change notifications for these
                // flags.
                checkSelected.SetBinding(VisualElement.IsVisibleProperty, new Binding("CheckSelectedVisible", mode: BindingMode.OneWay));

                var checkDeselected = new Controls.SvgImageView()
                {
                    HeightRequest = 24,
                    WidthRequest = 24,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    ImageSource = "resource://Norrotec.Native.SVG.actions.multiplechoice.check_deselected.svg"
                };
                checkDeselected.SetBinding(VisualElement.IsVisibleProperty, new Binding("CheckDeselectedVisible", mode: BindingMode.OneWay));

                var radioSelected = new Controls.SvgImageView()
                {
                    HeightRequest = 24,
                    WidthRequest = 24,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    ImageSource = "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_selected.svg"
                };
                radioSelected.SetBinding(VisualElement.IsVisibleProperty, new Binding("RadioSelectedVisible", mode: BindingMode.OneWay));

                var radioDeselected = new Controls.SvgImageView()
                {
                    HeightRequest = 24,
                    WidthRequest = 24,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    ImageSource = "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_deselected.svg"
                };
                radioDeselected.SetBinding(VisualElement.IsVisibleProperty, new Binding("RadioDeselectedVisible", mode: BindingMode.OneWay));

                // The colour is read from the application resources once, when the row is built.
                // The DarkGrey key must exist at that moment, and later changes to that resource
                // are not picked up.
                var textLabel = new Label()
                {
                    TextColor = (Color)Application.Current.Resources["DarkGrey"],
                    Margin = new Thickness(16, 0, 0, 0),
                    FontFamily = "BarlowRegular",
                    FontSize = 16,
                    VerticalOptions = LayoutOptions.Center
                };
                textLabel.SetBinding(Label.TextProperty, new Binding("Text", mode: BindingMode.OneWay));
                // This label's visibility comes from BlankValue, not from Text, so it appears only
                // while the item's BlankValue is true.
                textLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("BlankValue", mode: BindingMode.OneWay));

                var valueLabel = new Label()
                {
                    TextColor = (Color)Application.Current.Resources["DarkGrey"],
                    Margin = new Thickness(16, 0, 0, 0),
                    FontFamily = "BarlowRegular",
                    FontSize = 16,
                    VerticalOptions = LayoutOptions.Center
                };
                // This label has no visibility binding, so it is always laid out. When BlankValue
                // is true, Text and Value appear side by side.
                valueLabel.SetBinding(Label.TextProperty, new Binding("Value", mode: BindingMode.OneWay));

                // Padding of 16 on every side around the 32-unit icon box makes each row at least
                // 64 units tall (16 + 32 + 16). Spacing 0 leaves the gap between icon and text to
                // the labels' 16-unit left margins.
                var row = new StackLayout
                {
                    Spacing = 0,
                    Orientation = Xamarin.Forms.StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Fill,
                    BackgroundColor = Color.White,
                    Padding = new Thickness(16, 16, 16, 16),
                    GestureRecognizers = { toggleGesture },

                    Children =
                    {
                        new RelativeLayout() {
                            // Each icon is placed at x=4, y=4 with width and height 24, which
                            // leaves a 4-unit border on every side: 4 + 24 + 4 = 32.
                            HeightRequest = 32,
                            WidthRequest = 32,
                            HorizontalOptions = LayoutOptions.Start,

                            Children = {
                                { checkSelected, Constraint.Constant(4), Constraint.Constant(4), Constraint.Constant(24), Constraint.Constant(24) },
                                { checkDeselected, Constraint.Constant(4), Constraint.Constant(4), Constraint.Constant(24), Constraint.Constant(24) },
                                { radioSelected, Constraint.Constant(4), Constraint.Constant(4), Constraint.Constant(24), Constraint.Constant(24) },
                                { radioDeselected, Constraint.Constant(4), Constraint.Constant(4), Constraint.Constant(24), Constraint.Constant(24) }
                            }
                        },
                        textLabel,
                        valueLabel
                    }
                };

                // The row is returned as object, the shape a DataTemplate load delegate expects.
                return row;
            }
        }

        #endregion
    }
}
