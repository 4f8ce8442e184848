/*
 * Defines a data template for a "refer a friend" card in the rewards dashboard. The template
 * stacks a title, a subtitle, an SVG illustration, a details line and a button inside a purple
 * rounded frame. Text and the button command come from bindings on the item, so the same template
 * serves whatever bound object supplies those properties. Colours are looked up by key, first in
 * the page's own resources and then in the application's.
 */
using FFImageLoading.Forms;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Buttons;
using Norrotec.Native.Extensions;
using Norrotec.Native.Interfaces;
using Norrotec.Native.Services;
using Norrotec.Native.Utils;
using Norrotec.SDK.Models;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        bool _shouldShowConfetti;

        DataTemplate CreateReferFriendTemplate()
        {
            // The factory runs once for each item the template is applied to, so every card gets
            // its own fresh set of controls.
            return new DataTemplate(() =>
            {
                var titleLabel = new Label
                {
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 18,
                    WidthRequest = 260,
                    FontFamily = "QuicksandMedium",
                    HorizontalOptions = LayoutOptions.Center
                };
                // The path is resolved against the item's BindingContext; if the property is
                // missing the label stays empty rather than failing.
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var subTitleLabel = new Label
                {
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 18,
                    WidthRequest = 260,
                    Margin = new Thickness(0, -10, 0, 0),
                    FontFamily = "QuicksandMedium",
                    HorizontalOptions = LayoutOptions.Center
                };
                subTitleLabel.SetBinding(Label.TextProperty, "SubTitle");

                var illustration = new SvgImageView
                {
                    HeightRequest = 108,
                    WidthRequest = 109
                };
                illustration.SetValue(SvgImageView.ImageSourceProperty, "resource://Norrotec.Native.SVG.referrals.girl_boy_star_points.svg");

                var detailsLabel = new Label
                {
                    TextColor = Color.White,
                    FontSize = 12,
                    FontFamily = "QuicksandMedium",
                    WidthRequest = 250,
                    HorizontalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                detailsLabel.SetBinding(Label.TextProperty, "Details");

                var referButton = new Button
                {
                    Text = "Refer a friend",
                    TextColor = Color.White,
                    FontFamily = "QuicksandBold",
                    FontSize = 16,
                    CornerRadius = 20,
                    WidthRequest = 153,
                    HeightRequest = 40,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = GetResourceColor("SelectionBlue")
                };
                // Tapping runs the bound item's ViewDetailsCommand, and the button follows that
                // command's CanExecute.
                referButton.SetBinding(Button.CommandProperty, "ViewDetailsCommand");

                var content = new StackLayout
                {
                    Spacing = 16,
                    Children = { titleLabel, subTitleLabel, illustration, detailsLabel, referButton }
                };

                var card = new Frame
                {
                    BackgroundColor = GetResourceColor("MediumPurple"),
                    CornerRadius = 6.5f,
                    HasShadow = false,
                    Margin = new Thickness(13.5, 0, 13.5, 16),
                    Padding = new Thickness(16),
                    Content = content
                };

                // The Grid wraps the frame, so the frame's side and bottom margins space the card
                // within the cell.
                return new Grid
                {
                    Children = { card }
                };
            });
        }

        /// <summary>
        /// The page dictionary is checked first, guarded against null, so a page-level key
        /// overrides the app-wide one; a key missing from both, or a value that is not a Color,
        /// throws instead of returning a default.
        /// </summary>
        Color GetResourceColor(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return (Color)value;
            return (Color)Application.Current.Resources[key];
        }
    }
}
