/*
 * Builds in code the view for one item of a multiple-choice list: a padded StackLayout holding a
 * fixed-size rounded Frame whose three-row grid shows a "none" SVG or a bound photo with an
 * enlarge icon, a separator line, check or radio indicator icons, and formatted text. Visibility,
 * photo, text and both commands come from bindings on the item's binding context. Colors and the
 * converter are looked up through FindResource, which searches parentValues before the application
 * resources. Pinch gestures on the photo go to the OnPinchUpdated handler of root.
 */
using FFImageLoading.Forms;
using Norrotec.Native.Controls;
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Norrotec.Native.Pages.Actions {
    public partial class ActionMultipleChoicePage : SVGContentPage {
        private sealed partial class MultipleChoiceItemTemplate {
            /// <summary>
            /// Returns a new, independent view tree on every call, so each list item gets its own
            /// controls, gesture recognizers and pinch subscription.
            /// </summary>
            internal object LoadDataTemplate() {
                var itemImage = new CachedImage();
                var layout = new StackLayout {
                    Padding = new Thickness(8, 0)
                };

                // The layout gets its own NameScope with the photo registered as "itemImage", so
                // code holding the layout can find the image by that name; StyleId carries the
                // same string.
                var nameScope = new NameScope();
                NameScope.SetNameScope(layout, nameScope);
                ((INameScope)nameScope).RegisterName("itemImage", itemImage);
                itemImage.StyleId = "itemImage";

                var frame = new Frame {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    CornerRadius = 7,
                    BorderColor = (Color)FindResource("DarkGrey"),
                    HasShadow = false,
                    Padding = new Thickness(0),
                    HeightRequest = 185,
                    WidthRequest = 167,
                    IsClippedToBounds = true
                };

                // Row heights 134 + 1 + 50 = 185 equal the frame's HeightRequest, so the grid
                // fills the frame exactly. The 35-wide column 0 holds the indicator, and the star
                // column takes the rest of the 167 width (132) for the text.
                var grid = new Grid {
                    Padding = new Thickness(0),
                    RowDefinitions = {
                        new RowDefinition { Height = 134 },
                        new RowDefinition { Height = 1 },
                        new RowDefinition { Height = 50 }
                    },
                    ColumnDefinitions = {
                        new ColumnDefinition { Width = 35 },
                        new ColumnDefinition { Width = GridLength.Star }
                    },
                    RowSpacing = 0,
                    ColumnSpacing = 0
                };

                // This tap recognizer covers the whole grid and runs ToggleCommand; the enlarge
                // icon has its own recognizer for EnlargeCommand.
                var toggleTap = new TapGestureRecognizer();
                toggleTap.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleCommand");
                grid.GestureRecognizers.Add(toggleTap);

                var noneImage = new SvgImageView {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = 107,
                    HeightRequest = 32,
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(noneImage, 0);
                Grid.SetColumnSpan(noneImage, 2);
                Grid.SetRow(noneImage, 0);
                // noneImage binds IsNone directly, while itemImage and enlargeIcon bind the same
                // value through the NegateBoolConverter resource, so the photo and the placeholder
                // share row 0 with visibility driven by one flag.
                noneImage.SetBinding(VisualElement.IsVisibleProperty, "IsNone");
                noneImage.SetValue(SvgImageView.ImageSourceProperty, "resource://Norrotec.Native.SVG.actions.multiplechoice.na.svg");
                grid.Children.Add(noneImage);

                Grid.SetColumn(itemImage, 0);
                Grid.SetColumnSpan(itemImage, 2);
                Grid.SetRow(itemImage, 0);
                itemImage.HorizontalOptions = LayoutOptions.Center;
                itemImage.Aspect = Aspect.AspectFit;
                itemImage.VerticalOptions = LayoutOptions.Center;
                itemImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsNone", converter: (IValueConverter)FindResource("NegateBoolConverter")));
                itemImage.WidthRequest = 162;
                itemImage.SetBinding(CachedImage.SourceProperty, "PhotoSource");
                // On iOS the photo height equals row 0's 134; Android uses 132; any other platform
                // gets 0.
                itemImage.HeightRequest = Device.RuntimePlatform == Device.iOS ? 134
                    : Device.RuntimePlatform == Device.Android ? 132
                    : 0;
                var pinch = new PinchGestureRecognizer();
                // The handler belongs to root, so a pinch on any item's photo is handled by that
                // one object, and each template instance adds its own subscription.
                pinch.PinchUpdated += root.OnPinchUpdated;
                itemImage.GestureRecognizers.Add(pinch);
                grid.Children.Add(itemImage);

                // Spans both columns of row 0 and sits at the top-right corner (End, Start), on
                // top of the photo, which was added first.
                var enlargeIcon = new SvgImageView {
                    HeightRequest = 30,
                    WidthRequest = 30,
                    HorizontalOptions = LayoutOptions.End
                };
                Grid.SetColumn(enlargeIcon, 0);
                Grid.SetColumnSpan(enlargeIcon, 2);
                Grid.SetRow(enlargeIcon, 0);
                enlargeIcon.SetValue(SvgImageView.ImageSourceProperty, "resource://Norrotec.Native.SVG.actions.multiplechoice.enlarge_icon.svg");
                enlargeIcon.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsNone", converter: (IValueConverter)FindResource("NegateBoolConverter")));
                enlargeIcon.VerticalOptions = LayoutOptions.Start;
                var enlargeTap = new TapGestureRecognizer();
                enlargeTap.SetBinding(TapGestureRecognizer.CommandProperty, "EnlargeCommand");
                enlargeIcon.GestureRecognizers.Add(enlargeTap);
                grid.Children.Add(enlargeIcon);

                var separator = new BoxView {
                    HeightRequest = 1,
                    BackgroundColor = Color.SlateGray,
                    HorizontalOptions = LayoutOptions.Fill
                };
                Grid.SetRow(separator, 1);
                Grid.SetColumn(separator, 0);
                Grid.SetColumnSpan(separator, 2);
                grid.Children.Add(separator);

                // All four indicators share the cell at row 2, column 0; which of them are drawn
                // depends only on the four bound visibility flags.
                grid.Children.Add(CreateIndicator("CheckSelectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.check_selected.svg"));
                grid.Children.Add(CreateIndicator("CheckDeselectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.check_deselected.svg"));
                grid.Children.Add(CreateIndicator("RadioSelectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_selected.svg"));
                grid.Children.Add(CreateIndicator("RadioDeselectedVisible", "resource://Norrotec.Native.SVG.actions.multiplechoice.radio_deselected.svg"));

                var textLabel = new Label {
                    Margin = new Thickness(0, 0, 4, 0),
                    FontFamily = "BarlowMedium",
                    TextColor = (Color)FindResource("DarkGrey"),
                    HorizontalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Start,
                    VerticalOptions = LayoutOptions.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                Grid.SetRow(textLabel, 2);
                Grid.SetColumn(textLabel, 1);
                textLabel.SetBinding(Label.FormattedTextProperty, "FormattedText");
                grid.Children.Add(textLabel);

                frame.Content = grid;
                layout.Children.Add(frame);
                return layout;
            }

            /// <summary>
            /// Makes a 22×22 centered SVG for the indicator cell, with its visibility bound to
            /// visibilityPath and a fixed image resource.
            /// </summary>
            private static SvgImageView CreateIndicator(string visibilityPath, string imageSource) {
                var indicator = new SvgImageView {
                    HeightRequest = 22,
                    WidthRequest = 22,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                };
                indicator.SetBinding(VisualElement.IsVisibleProperty, visibilityPath);
                Grid.SetRow(indicator, 2);
                Grid.SetColumn(indicator, 0);
                indicator.SetValue(SvgImageView.ImageSourceProperty, imageSource);
                return indicator;
            }

            /// <summary>
            /// Walks parentValues in order and returns the value from the first VisualElement whose
            /// Resources contain the key; non-visual entries and elements without the key are
            /// skipped.
            /// </summary>
            private object FindResource(string key) {
                if (parentValues != null) {
                    foreach (var parent in parentValues) {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value)) {
                            return value;
                        }
                    }
                }
                // Used when parentValues is null or no parent holds the key; the
                // ResourceDictionary indexer throws if the application resources lack it too.
                return Application.Current.Resources[key];
            }
        }
    }
}
