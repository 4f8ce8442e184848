/*
 * Builds, in code, the data template for one rank value cell and resolves the converter that
 * template needs. Each cell is a tappable grid holding a frame and a label. The frame's shadow and
 * border and the label's text color follow the bound item's Selected value. A tap sends the item
 * to SelectValueCommand on the binding context of the element named "actionGridRank".
 * FindStaticResource supplies the converter by key, looking in the page's resources before the
 * application's.
 */
using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Norrotec.SDK;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions {
public partial class ActionGridRankPage : SVGContentPage
{
    /// <summary>
    /// The factory lambda runs for each item the template renders, so every cell gets its own
    /// views, triggers and name scope.
    /// </summary>
    private DataTemplate CreateRankValueTemplate()
    {
        return new DataTemplate(() =>
        {
            var cell = new Grid
            {
                RowSpacing = 0d,
                ColumnSpacing = 0d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(1d, 0d, 1d, 0d)
            };

            var tap = new TapGestureRecognizer();
            // The cell's BindingContext is the item, so the command is taken from the named page
            // element's BindingContext instead.
            tap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.SelectValueCommand", source: this.FindByName<Element>("actionGridRank")));
            // The path "." passes the whole bound item as the command parameter.
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            cell.GestureRecognizers.Add(tap);

            var content = new Grid();

            var shadowFrame = new Frame
            {
                StyleId = "shadowFrame",
                Margin = new Thickness(2d, 2d, 2d, 2d),
                BackgroundColor = (Color)new OnPlatform<Color> { Android = Color.Transparent, iOS = Color.White }
            };
            // HasShadow follows Selected through the converter looked up by key, so the shadow
            // changes as selection changes.
            shadowFrame.SetBinding(Frame.HasShadowProperty,
                new Binding("Selected", converter: (IValueConverter)FindStaticResource("NegateBoolConverter")));

            // The trigger's Value is the text "False"; its setter applies while the bound Selected
            // matches it.
            var unselectedBorder = new DataTrigger(typeof(Frame)) { Binding = new Binding("Selected"), Value = "False" };
            unselectedBorder.Setters.Add(new Setter
            {
                Property = Frame.BorderColorProperty,
                Value = (Color)new OnPlatform<Color> { Android = Color.Black, iOS = Color.Transparent }
            });
            shadowFrame.Triggers.Add(unselectedBorder);

            // A selected frame gets a transparent border on both platforms, so only an unselected
            // frame on Android shows a black border.
            var selectedBorder = new DataTrigger(typeof(Frame)) { Binding = new Binding("Selected"), Value = "True" };
            selectedBorder.Setters.Add(new Setter
            {
                Property = Frame.BorderColorProperty,
                Value = (Color)new OnPlatform<Color> { Android = Color.Transparent, iOS = Color.Transparent }
            });
            shadowFrame.Triggers.Add(selectedBorder);

            content.Children.Add(shadowFrame);

            var valueLabel = new Label
            {
                FontFamily = "QuicksandBold",
                FontSize = 20d,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            valueLabel.SetBinding(Label.TextProperty, new Binding("Text"));

            var unselectedText = new DataTrigger(typeof(Label)) { Binding = new Binding("Selected"), Value = "False" };
            unselectedText.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.Black });
            valueLabel.Triggers.Add(unselectedText);

            var selectedText = new DataTrigger(typeof(Label)) { Binding = new Binding("Selected"), Value = "True" };
            selectedText.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.FromHex("#5B5576") });
            valueLabel.Triggers.Add(selectedText);

            content.Children.Add(valueLabel);

            cell.Children.Add(content);

            // A scope per cell registers "shadowFrame" so the name resolves within that cell
            // without clashing with other cells.
            var scope = new NameScope();
            NameScope.SetNameScope(cell, scope);
            ((INameScope)scope).RegisterName("shadowFrame", shadowFrame);

            return cell;
        });
    }

    /// <summary>
    /// Page Resources are checked first; otherwise the application's dictionary is indexed, and the
    /// result is null when Application.Current is null.
    /// </summary>
    private object FindStaticResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        return Application.Current?.Resources[key];
    }
}

}
