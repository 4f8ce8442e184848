/*
 * Builds the Xamarin.Forms templates for the multiple-choice page's grouped list: a black
 * 48-unit-high group header with a white label, and an empty 80-unit-high footer. Both header
 * colors come from FindColorResource, which checks the page's resources first, then the
 * application's.
 */
using FFImageLoading.Transformations;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions {
    public partial class ActionMultipleChoicePage : SVGContentPage {
        private DataTemplate CreateGroupHeaderTemplate() {
            return new DataTemplate(() => {
                var layout = new StackLayout {
                    Spacing = 0d,
                    HorizontalOptions = LayoutOptions.Fill,
                    BackgroundColor = FindColorResource("Black"),
                    HeightRequest = 48d
                };
                var label = new Label {
                    Margin = new Thickness(16d, 0d, 0d, 0d),
                    FontFamily = "BarlowRegular",
                    FontSize = 16d,
                    TextColor = FindColorResource("White"),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The path is resolved against each header's binding context, so every group
                // object needs a FormattedText property.
                label.SetBinding(Label.FormattedTextProperty, "FormattedText");
                layout.Children.Add(label);
                return layout;
            });
        }

        private DataTemplate CreateFooterTemplate() {
            // The template returns a new BoxView with no content each time, so the footer adds
            // only height.
            return new DataTemplate(() => new BoxView {
                HeightRequest = 80d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            });
        }

        private Color FindColorResource(string key) {
            // A key whose value is not a Color is passed over here, and the application's
            // resources are tried next.
            if (Resources != null && Resources.TryGetValue(key, out var value) && value is Color color) {
                return color;
            }
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value) && value is Color appColor) {
                return appColor;
            }
            // Reached when neither dictionary holds a Color under the key.
            return Color.Default;
        }
    }
}
