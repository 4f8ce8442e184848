/*
 * Builds, in code, the view for one reward item: a four-row column with a name-or-lock header, a
 * round image overlaid by a circular progress ring and a small badge, then two text rows. Every
 * changing part is bound to properties of the binding context (ItemText, IsUnlocked, ImageSource,
 * PercentComplete, IsComplete, CurrentTapsCount, TotalTapsNeededText, TapsRemainingText), so the
 * view holds no state of its own. Colors and the converter come through GetTemplateResource.
 * Locked and complete states are shown by pairing elements bound to the same flag, one directly
 * and one through NegateBoolConverter.
 */
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using FFImageLoading.Transformations;
using Norrotec.Native.Controls;
using Norrotec.Native.Elements;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        /// <summary>
        /// Checks this fragment's Resources first and falls back to the application-wide
        /// dictionary. The fallback uses the ResourceDictionary indexer, which throws
        /// KeyNotFoundException when the key is absent at both levels.
        /// </summary>
        private object GetTemplateResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Builds a new view tree on each call. None of the bindings sets a Source, so they all
        /// resolve against whatever BindingContext the returned grid receives or inherits.
        /// </summary>
        private View CreateRewardItemView()
        {
            // Fetched once and shared by the three negated bindings below. The cast throws at once
            // if the resource is not an IValueConverter.
            var negateBoolConverter = (IValueConverter)GetTemplateResource("NegateBoolConverter");

            // The rows add up to 25+80+25+25 = 155 with no spacing, inside a requested height of
            // 165. The right margin of 16 keeps neighbouring items apart.
            var rootGrid = new Grid
            {
                HeightRequest = 165,
                WidthRequest = 82,
                RowDefinitions =
                {
                    new RowDefinition { Height = 25 },
                    new RowDefinition { Height = 80 },
                    new RowDefinition { Height = 25 },
                    new RowDefinition { Height = 25 }
                },
                Margin = new Thickness(0, 0, 16, 0),
                RowSpacing = 0
            };

            // Defines only a "Selected" state, whose setter turns the grid background to the
            // MediumPurple resource when VisualStateManager moves the grid into that state.
            var selectedState = new VisualState { Name = "Selected" };
            selectedState.Setters.Add(new Setter
            {
                Property = VisualElement.BackgroundColorProperty,
                Value = GetTemplateResource("MediumPurple")
            });
            var commonStates = new VisualStateGroup { Name = "CommonStates" };
            commonStates.States.Add(selectedState);
            VisualStateManager.GetVisualStateGroups(rootGrid).Add(commonStates);

            var itemLabel = new Label
            {
                TextColor = Color.White,
                FontFamily = "QuicksandMedium",
                FontSize = 12,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            // Row 0 shows the item text only while IsUnlocked is true. The lock icon below
            // occupies the same cell.
            itemLabel.SetBinding(Label.TextProperty, "ItemText");
            itemLabel.SetBinding(VisualElement.IsVisibleProperty, "IsUnlocked");
            Grid.SetRow(itemLabel, 0);
            rootGrid.Children.Add(itemLabel);

            var lockIcon = new SvgImageView
            {
                HeightRequest = 16,
                WidthRequest = 16,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            lockIcon.SetValue(SvgImageView.ImageSourceProperty, "resource://Norrotec.Native.SVG.rewards.lock.svg");
            // Uses the negated IsUnlocked, so the lock takes the text's place in row 0 while the
            // item is locked.
            lockIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUnlocked", converter: negateBoolConverter));
            Grid.SetRow(lockIcon, 0);
            rootGrid.Children.Add(lockIcon);

            // A 72x72 frame with CornerRadius 36, half its side, and clipping on forms a circle
            // that crops its content. It is centered in the 80-high row 1.
            var imageFrame = new Frame
            {
                HasShadow = false,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HeightRequest = 72,
                WidthRequest = 72,
                BackgroundColor = (Color)GetTemplateResource("DarkBlue"),
                CornerRadius = 36f,
                IsClippedToBounds = true,
                Margin = new Thickness(0)
            };
            Grid.SetRow(imageFrame, 1);

            var imageGrid = new Grid();

            var rewardImage = new SvgCachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 72,
                WidthRequest = 72
            };
            // The reward image shows only when unlocked. The "?" label bound to the negated flag
            // fills the circle otherwise.
            rewardImage.SetBinding(CachedImage.SourceProperty, "ImageSource");
            rewardImage.SetBinding(VisualElement.IsVisibleProperty, "IsUnlocked");
            imageGrid.Children.Add(rewardImage);

            var unknownLabel = new Label
            {
                Text = "?",
                FontSize = 40,
                TextColor = (Color)GetTemplateResource("MediumPurple"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontAttributes = FontAttributes.Bold
            };
            unknownLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUnlocked", converter: negateBoolConverter));
            imageGrid.Children.Add(unknownLabel);

            imageFrame.Content = imageGrid;
            rootGrid.Children.Add(imageFrame);

            // Added after the image frame into the same row 1, so the ring draws on top of the
            // circle. Its progress follows PercentComplete.
            var progressBar = new CircularProgressBar();
            progressBar.SetValue(CircularProgressBar.StrokeColorProperty, Color.FromRgb(226, 226, 226));
            progressBar.SetValue(CircularProgressBar.StrokeWidthProperty, 2f);
            progressBar.SetValue(CircularProgressBar.ProgressColorProperty, Color.FromRgb(104, 201, 127));
            progressBar.SetValue(CircularProgressBar.ProgressStrokeWidthProperty, 4d);
            progressBar.SetBinding(CircularProgressBar.ProgressProperty, "PercentComplete");
            Grid.SetRow(progressBar, 1);
            rootGrid.Children.Add(progressBar);

            // A 15.5 square with radius 7.75, again half its side, makes a small circle. It is
            // anchored to the bottom-right of row 1 and inset 8 from those edges.
            var badgeFrame = new Frame
            {
                BackgroundColor = (Color)GetTemplateResource("DefaultActionColor"),
                BorderColor = Color.White,
                Padding = new Thickness(0),
                HasShadow = false,
                HeightRequest = 15.5,
                WidthRequest = 15.5,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.End,
                CornerRadius = 7.75f,
                Margin = new Thickness(0, 0, 8, 8)
            };
            // The badge shows only for unlocked items. Because it is added after the ring, it
            // draws over it.
            badgeFrame.SetBinding(VisualElement.IsVisibleProperty, "IsUnlocked");
            Grid.SetRow(badgeFrame, 1);

            var badgeGrid = new Grid();

            var checkmarkIcon = new SvgImageView
            {
                HeightRequest = 16,
                WidthRequest = 16,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            checkmarkIcon.SetValue(SvgImageView.ImageSourceProperty, "resource://Norrotec.Native.SVG.rewards.checkmark_blue.svg");
            // Inside the badge, the checkmark shows when IsComplete is true, and the current tap
            // count shows otherwise through the negated binding.
            checkmarkIcon.SetBinding(VisualElement.IsVisibleProperty, "IsComplete");
            badgeGrid.Children.Add(checkmarkIcon);

            var tapsCountLabel = new Label
            {
                TextColor = Color.White,
                FontFamily = "QuicksandRegular",
                FontSize = 8.5,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            tapsCountLabel.SetBinding(Label.TextProperty, "CurrentTapsCount");
            tapsCountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsComplete", converter: negateBoolConverter));
            badgeGrid.Children.Add(tapsCountLabel);

            badgeFrame.Content = badgeGrid;
            rootGrid.Children.Add(badgeFrame);

            var totalTapsLabel = new Label
            {
                FontFamily = "QuicksandMedium",
                TextColor = (Color)GetTemplateResource("DefaultActionColor"),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // Row 2 has no visibility binding, so the total-taps text shows for locked and
            // unlocked items alike.
            totalTapsLabel.SetBinding(Label.TextProperty, "TotalTapsNeededText");
            Grid.SetRow(totalTapsLabel, 2);
            rootGrid.Children.Add(totalTapsLabel);

            var tapsRemainingLabel = new Label
            {
                FontFamily = "QuicksandMedium",
                TextColor = (Color)GetTemplateResource("RedeemTapsGray"),
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center
            };
            tapsRemainingLabel.SetBinding(Label.TextProperty, "TapsRemainingText");
            // Row 3's remaining-taps text appears only once the item is unlocked.
            tapsRemainingLabel.SetBinding(VisualElement.IsVisibleProperty, "IsUnlocked");
            Grid.SetRow(tapsRemainingLabel, 3);
            rootGrid.Children.Add(tapsRemainingLabel);

            // The caller owns the returned grid. This method keeps no reference to it or to its
            // children.
            return rootGrid;
        }
    }
}
