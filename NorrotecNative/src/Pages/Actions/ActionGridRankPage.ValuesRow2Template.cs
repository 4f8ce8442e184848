/*
 * Builds one value tile's view tree in code and returns it as the template's content. An outer
 * grid carries a tap gesture, and it wraps an inner grid that layers a frame under a centred
 * label. Bindings resolve against each tile's item, using its Text and Selected properties.
 * Triggers on Selected switch the frame's border colour and the label's text colour. FindReference
 * and FindResource look up the named page element and the converter by walking parentValues in
 * order.
 */
using Norrotec.Native.Elements;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionGridRankPage : SVGContentPage
    {
        private sealed partial class ValuesRow2Template
        {
            internal object LoadDataTemplate()
            {
                var tileGrid = new Grid
                {
                    RowSpacing = 0d,
                    ColumnSpacing = 0d,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Fill,
                    Margin = new Thickness(1d, 0d, 1d, 0d)
                };
                // The tile gets its own name scope, so registering "shadowFrame" in every tile
                // cannot clash with names elsewhere.
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(tileGrid, nameScope);

                var tapGesture = new TapGestureRecognizer();
                // The command comes from the binding context of the element named
                // "actionGridRank", not from the item. FindReference must find it at build time;
                // if it returns null, the binding has no explicit source.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.SelectValueCommand", source: FindReference("actionGridRank")));
                // "." passes the tapped item itself as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tileGrid.GestureRecognizers.Add(tapGesture);

                var contentGrid = new Grid();

                var shadowFrame = new Frame { Margin = new Thickness(2d, 2d, 2d, 2d) };
                nameScope.RegisterName("shadowFrame", shadowFrame);
                // StyleId is set only when still empty, so an earlier value is kept.
                if (shadowFrame.StyleId == null)
                {
                    shadowFrame.StyleId = "shadowFrame";
                }
                // HasShadow follows Selected through the converter found under
                // "NegateBoolConverter". If the lookup fails, the cast yields null and no
                // converter is applied.
                shadowFrame.SetBinding(Frame.HasShadowProperty,
                    new Binding("Selected", converter: (IValueConverter)FindResource("NegateBoolConverter")));
                // Android gets a transparent background and iOS gets white. Other platforms keep
                // the frame's default.
                shadowFrame.BackgroundColor = new OnPlatform<Color> { Android = Color.Transparent, iOS = Color.White };

                // With Selected false, Android shows a black border and iOS none. In the selected
                // trigger below, both platforms use transparent.
                var unselectedFrameTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selected"),
                    Value = "False"
                };
                unselectedFrameTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = new OnPlatform<Color> { Android = Color.Black, iOS = Color.Transparent }
                });
                shadowFrame.Triggers.Add(unselectedFrameTrigger);

                var selectedFrameTrigger = new DataTrigger(typeof(Frame))
                {
                    Binding = new Binding("Selected"),
                    Value = "True"
                };
                selectedFrameTrigger.Setters.Add(new Setter
                {
                    Property = Frame.BorderColorProperty,
                    Value = new OnPlatform<Color> { Android = Color.Transparent, iOS = Color.Transparent }
                });
                shadowFrame.Triggers.Add(selectedFrameTrigger);

                contentGrid.Children.Add(shadowFrame);

                // The text is drawn over the frame because later grid children stack on top.
                var valueLabel = new Label
                {
                    FontFamily = "QuicksandBold",
                    FontSize = 20d,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                valueLabel.SetBinding(Label.TextProperty, new Binding("Text"));

                // Unselected text is black, and selected text switches to the purple hex colour
                // set below.
                var unselectedLabelTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Selected"),
                    Value = "False"
                };
                unselectedLabelTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = Color.Black
                });
                valueLabel.Triggers.Add(unselectedLabelTrigger);

                var selectedLabelTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Selected"),
                    Value = "True"
                };
                selectedLabelTrigger.Setters.Add(new Setter
                {
                    Property = Label.TextColorProperty,
                    Value = Color.FromHex("#5B5576")
                });
                valueLabel.Triggers.Add(selectedLabelTrigger);

                contentGrid.Children.Add(valueLabel);
                tileGrid.Children.Add(contentGrid);

                return tileGrid;
            }

            private object FindReference(string name)
            {
                // Scopes are searched in parentValues order, and the first non-null match wins.
                // Entries that are not BindableObject are skipped.
                foreach (var parent in parentValues)
                {
                    if (parent is BindableObject bindable)
                    {
                        var scope = NameScope.GetNameScope(bindable);
                        var found = scope?.FindByName(name);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }
                return null;
            }

            private object FindResource(string key)
            {
                foreach (var parent in parentValues)
                {
                    // A key held by an earlier element shadows the same key further along the
                    // list.
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                    {
                        return value;
                    }
                }
                // Application resources are only a fallback, used when no element in parentValues
                // holds the key.
                if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                {
                    return appValue;
                }
                // No match gives null rather than an exception.
                return null;
            }
        }
    }
}
