/*
 * Builds the multiple-choice page's header in code as a data template: a shadowless frame holding
 * a vertical stack with a bound header label, a bound ViewLink and a black prompt strip. Each
 * value is bound by name to the header's binding context, so the template holds no data itself.
 * Styles and colours come from GetStaticResource, which checks this page's resources before the
 * application's.
 */
using Xamarin.Forms;
using Xamarin.Essentials;

using Acr.UserDialogs;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Elements;
using Norrotec.Native.Controls.Fabs;


namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionMultipleChoicePage : SVGContentPage
    {
        private DataTemplate CreateHeaderTemplate()
        {
            // The factory delegate runs on each instantiation, so every use of the template gets
            // its own new view tree.
            return new DataTemplate(LoadHeaderTemplate);
        }

        private View LoadHeaderTemplate()
        {
            var frame = new Frame
            {
                Padding = new Thickness(0, 0, 0, 16),
                HorizontalOptions = LayoutOptions.Fill,
                HasShadow = false
            };

            var stack = new StackLayout
            {
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0)
            };
            // Binding paths are plain strings resolved at runtime, so a renamed property is not
            // caught when compiling and the binding just stays at its default.
            stack.SetBinding(VisualElement.BackgroundColorProperty, "ActionColor");

            var header = new Label();
            header.SetBinding(Label.FormattedTextProperty, "HeaderFormattedText");
            header.Style = (Style)GetStaticResource("MissionQuestion");
            header.HorizontalOptions = LayoutOptions.Fill;
            header.Margin = new Thickness(16);
            stack.Children.Add(header);

            var prerollLink = new ViewLink();
            prerollLink.SetBinding(ViewLink.DisplayTypeProperty, "PrerollDisplayType");
            prerollLink.SetBinding(ViewLink.CommandProperty, "PrerollTappedCommand");
            prerollLink.SetBinding(ViewLink.IsLinkVisibleProperty, "IsPrerollVisible");
            prerollLink.VerticalOptions = LayoutOptions.EndAndExpand;
            prerollLink.HorizontalOptions = LayoutOptions.Start;
            prerollLink.Margin = new Thickness(13, 16, 0, 16);
            stack.Children.Add(prerollLink);

            var prompt = new Label
            {
                BackgroundColor = (Color)GetStaticResource("Black"),
                Padding = new Thickness(16, 0, 0, 0),
                HeightRequest = 48
            };
            prompt.SetBinding(Label.FormattedTextProperty, "PromptFormattedText");
            prompt.FontFamily = "BarlowRegular";
            prompt.FontSize = 16;
            prompt.TextColor = (Color)GetStaticResource("White");
            prompt.VerticalOptions = LayoutOptions.FillAndExpand;
            prompt.HorizontalOptions = LayoutOptions.Fill;
            prompt.VerticalTextAlignment = TextAlignment.Center;
            stack.Children.Add(prompt);

            frame.Content = stack;
            return frame;
        }

        private object GetStaticResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;
            // The page's own dictionary wins over the application's. If neither has the key, this
            // indexer throws KeyNotFoundException, and the callers' casts throw if the stored
            // value is of another type.
            return Application.Current.Resources[key];
        }
    }
}
