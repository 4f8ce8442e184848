/*
 * Builds the rewards page in code. Named styles and data templates go into the page's resource
 * dictionary, two template selectors are assembled from those entries, and a three-row grid holds
 * a loading bar, an Overview/Gift cards toggle pair and two collection views that share the last
 * row. Every binding goes through the RedeemViewModel path of the page's binding context, and its
 * two segment flags decide which list is visible. The Load methods are the factories the templates
 * call each time they inflate an item.
 */
using Xamarin.Forms;
using Norrotec.Native.ViewModels;
using Norrotec.Native.Util;
using Norrotec.Native.Controls;
using Norrotec.Native.Elements;
namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        /// <summary>
        /// Order matters here: every template key must be added before the selectors read it back
        /// through the indexer, so moving the selector blocks above the template blocks would break
        /// those lookups. The grid rows are a 2-unit strip for the progress bar, an auto-sized
        /// segment row and a star row that takes the rest. Both lists sit in that star row, and
        /// each list's visibility is bound to one of the two segment flags.
        /// </summary>
        void InitializeComponent()
        {
            #region Redeem Item Templates
            var learnCardTemplate = new DataTemplate(() =>
            {
                return LoadLearnCardTemplate();
            });
            Resources.Add("templateLearnCard", learnCardTemplate);

            var scrollGiftTemplate = new DataTemplate(() =>
            {
                return LoadScrollGiftTemplate();
            });
            Resources.Add("templateScrollGift", scrollGiftTemplate);

            var scrollSubscriptionTemplate = new DataTemplate(() =>
            {
                return LoadScrollSubscriptionTemplate();
            });
            Resources.Add("templateScrollSubscription", scrollSubscriptionTemplate);

            var scrollCharityTemplate = new DataTemplate(() =>
            {
                return LoadScrollCharityTemplate();
            });
            Resources.Add("templateScrollCharity", scrollCharityTemplate);

            var rewardStatusTemplate = new DataTemplate(() =>
            {
                return LoadRewardStatusTemplate();
            });
            Resources.Add("templateRewardStatus", rewardStatusTemplate);

            var disclaimerTemplate = new DataTemplate(() =>
            {
                return LoadDisclaimerTemplate();
            });
            Resources.Add("templateDisclaimer", disclaimerTemplate);
            #endregion

            #region Styles
            // Reward Summary
            var labelStyle = new Style(typeof(Label));
            labelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.WordWrap });
            labelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 16.0 });
            labelStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(40, 10, 40, 10) });
            labelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            labelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            labelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandMedium" });
            Resources.Add("RewardsOverviewCardInfoLabelStyle", labelStyle);

            var dataLabelStyle = new Style(typeof(Label));
            dataLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 20.0 });
            dataLabelStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = Color.White });
            dataLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Center });
            dataLabelStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandBold" });
            Resources.Add("RewardsOverviewCardDataLabelStyle", dataLabelStyle);

            var cardFrameStyle = new Style(typeof(Frame));
            cardFrameStyle.Setters.Add(new Setter { Property = Frame.HasShadowProperty, Value = false });
            cardFrameStyle.Setters.Add(new Setter { Property = Frame.CornerRadiusProperty, Value = 10f });
            cardFrameStyle.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0) });
            cardFrameStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = (Color)Application.Current.Resources["MediumPurple"] });
            Resources.Add("RewardsOverviewCardFrameStyle", cardFrameStyle);

            // General
            var buttonStyle = new Style(typeof(Button));
            buttonStyle.Setters.Add(new Setter { Property = Button.CornerRadiusProperty, Value = 25 });
            buttonStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 55.0 });
            buttonStyle.Setters.Add(new Setter { Property = Button.FontSizeProperty, Value = 18.0 });
            buttonStyle.Setters.Add(new Setter { Property = Button.TextColorProperty, Value = Color.White });
            buttonStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center });
            buttonStyle.Setters.Add(new Setter { Property = Button.TextTransformProperty, Value = TextTransform.None });
            buttonStyle.Setters.Add(new Setter { Property = Button.FontFamilyProperty, Value = "QuicksandMedium" });
            Resources.Add("SegmentedButtonStyle", buttonStyle);

            var horizontalLineStyle = new Style(typeof(BoxView));
            horizontalLineStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.FromHex("#444444") });
            horizontalLineStyle.Setters.Add(new Setter { Property = VisualElement.HeightRequestProperty, Value = 1.0 });
            horizontalLineStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 0) });
            Resources.Add("horizontalLineStyle", horizontalLineStyle);
            #endregion

            #region Data Item Templates
            var rewardsItem = new DataTemplate(() =>
            {
                return LoadRewardsOverviewTemplate();
            });
            Resources.Add("rewardsOverviewTemplate", rewardsItem);

            var rewardsTapsDataItem = new DataTemplate(() =>
            {
                return LoadRewardsTapsDataItemTemplate();
            });
            Resources.Add("rewardsTapsDataItemTemplate", rewardsTapsDataItem);

            var rewardsGiftCardsDataItem = new DataTemplate(() =>
            {
                return LoadRewardsGiftCardsDataItemTemplate();
            });
            Resources.Add("rewardsGiftCardsDataItemTemplate", rewardsGiftCardsDataItem);

            var rewardsReferFriendItem = new DataTemplate(() =>
            {
                return LoadReferFriendTemplate();
            });
            Resources.Add("referFriendTemplate", rewardsReferFriendItem);

            var rewardsAchievementItem = new DataTemplate(() =>
            {
                return LoadRewardsAchievementTemplate();
            });
            Resources.Add("rewardsAchievementTemplate", rewardsAchievementItem);

            var tapsRewardItem = new DataTemplate(() =>
            {
                return LoadTapsRewardItemTemplate();
            });
            Resources.Add("tapsRewardItemTemplate", tapsRewardItem);

            var badgeRewardItem = new DataTemplate(() =>
            {
                return LoadBadgeRewardItemTemplate();
            });
            Resources.Add("badgeRewardItemTemplate", badgeRewardItem);

            var rewardDisclaimerItem = new DataTemplate(() =>
            {
                return LoadRewardOverviewDisclaimerItemTemplate();
            });
            Resources.Add("rewardOverviewDisclaimerItemTemplate", rewardDisclaimerItem);
            #endregion

            #region Redeem Templates
            var redeemSelector = new RedeemTemplateSelector
            {
                LearnCardItemTemplate = (DataTemplate)this.Resources["templateLearnCard"],
                GiftCardItemTemplate = (DataTemplate)this.Resources["templateScrollGift"],
                SubscriptionItemTemplate = (DataTemplate)this.Resources["templateScrollSubscription"],
                CharityItemTemplate = (DataTemplate)this.Resources["templateScrollCharity"],
                DisclaimerItemTemplate = (DataTemplate)this.Resources["templateDisclaimer"],
                RewardStatusItemTemplate = (DataTemplate)this.Resources["templateRewardStatus"],
                RewardOverviewItemTemplate = (DataTemplate)this.Resources["rewardsOverviewTemplate"],
                RewardTapDataItemTemplate = (DataTemplate)this.Resources["rewardsTapsDataItemTemplate"],
                RewardReferFriendItemTemplate = (DataTemplate)this.Resources["referFriendTemplate"],
                RewardAchievementsTemplate = (DataTemplate)this.Resources["rewardsAchievementTemplate"],
                RewardGiftCardItemTemplate = (DataTemplate)this.Resources["rewardsGiftCardsDataItemTemplate"],
                RewardDisclaimerItemTemplate = (DataTemplate)this.Resources["rewardOverviewDisclaimerItemTemplate"]
            };
            Resources.Add("redeemSelector", redeemSelector);
            #endregion

            #region Rewards Templates
            var rewardsSelector = new RewardsDataItemTemplateSelector
            {
                TapsRewardItemTemplate = (DataTemplate)this.Resources["tapsRewardItemTemplate"],
                BadgeRewardItemTemplate = (DataTemplate)this.Resources["badgeRewardItemTemplate"],
            };
            Resources.Add("rewardsDataTemplateSelector", rewardsSelector);
            #endregion

            this.BackgroundColor = (Color)Application.Current.Resources["DarkBlue"];
            this.Resources = Resources;

            var rootGrid = new Grid
            {
                RowSpacing = 10,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 60, 0, 72),
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(2) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                }
            };

            var progressBar = new IndeterminateProgressBar();
            Grid.SetRow(progressBar, 0);
            progressBar.SetBinding(IndeterminateProgressBar.ProgressingProperty, "RedeemViewModel.IsLoadingRewards");
            rootGrid.Children.Add(progressBar);

            var segmentGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                },
                Margin = new Thickness(16, 0, 16, 10),
            };
            Grid.SetRow(segmentGrid, 1);

            var overviewButton = new ToggleButton
            {
                Text = "Overview",
            };
            Grid.SetColumn(overviewButton, 0);
            overviewButton.SetBinding(ToggleButton.IsToggledProperty, "RedeemViewModel.IsOverviewSegmentSelected");
            overviewButton.Style = (Style)this.Resources["SegmentedButtonStyle"];
            overviewButton.SetBinding(Button.CommandProperty, "RedeemViewModel.ShowOverviewSegmentCommand");
            segmentGrid.Children.Add(overviewButton);

            var giftCardsButton = new ToggleButton
            {
                Text = "Gift cards",
            };
            Grid.SetColumn(giftCardsButton, 1);
            giftCardsButton.SetBinding(ToggleButton.IsToggledProperty, "RedeemViewModel.IsGiftCardSegmentSelected");
            giftCardsButton.Style = (Style)this.Resources["SegmentedButtonStyle"];
            giftCardsButton.SetBinding(Button.CommandProperty, "RedeemViewModel.ShowGiftCardSegmentCommand");
            segmentGrid.Children.Add(giftCardsButton);

            rootGrid.Children.Add(segmentGrid);

            var rewardsCollectionView = new CollectionView
            {
                ItemSizingStrategy = ItemSizingStrategy.MeasureAllItems,
            };
            Grid.SetRow(rewardsCollectionView, 2);
            rewardsCollectionView.SetBinding(ItemsView.ItemsSourceProperty, "RedeemViewModel.RewardItems");
            rewardsCollectionView.SetBinding(VisualElement.IsVisibleProperty, "RedeemViewModel.IsOverviewSegmentSelected");
            rewardsCollectionView.ItemTemplate = (DataTemplate)Resources["redeemSelector"];
            rootGrid.Children.Add(rewardsCollectionView);

            redeemListView = new BouncelessCollectionView
            {
                StyleId = "redeemListView",
            };
            redeemListView.SetBinding(VisualElement.IsVisibleProperty, "RedeemViewModel.IsGiftCardSegmentSelected");
            Grid.SetRow(redeemListView, 2);
            redeemListView.ItemTemplate = (DataTemplate)Resources["redeemSelector"];
            redeemListView.SetBinding(ItemsView.ItemsSourceProperty, "RedeemViewModel.RedeemItems");
            redeemListView.SelectionMode = SelectionMode.None;
            redeemListView.VerticalOptions = LayoutOptions.Fill;
            redeemListView.BackgroundColor = (Color)Application.Current.Resources["DarkPurple"];
            rootGrid.Children.Add(redeemListView);

            this.Content = rootGrid;
        }

        // Each template hands on to the builder another part of the class holds.
        private object LoadLearnCardTemplate() => CreateLearnCardTemplate().CreateContent();
        /// <summary>
        /// The gift, subscription and charity templates all build the same scroll layout, so the
        /// selector tells them apart only by the property each one is assigned to.
        /// </summary>
        private object LoadScrollGiftTemplate() => CreateScrollTemplate().CreateContent();
        private object LoadScrollSubscriptionTemplate() => CreateScrollTemplate().CreateContent();
        private object LoadScrollCharityTemplate() => CreateScrollTemplate().CreateContent();
        private object LoadRewardStatusTemplate() => CreateRewardStatusCardTemplate().CreateContent();
        /// <summary>
        /// Each inflation creates a new overview template and hands it this fragment as its only
        /// parent value.
        /// </summary>
        private object LoadRewardsOverviewTemplate() => new RewardsOverviewTemplate { parentValues = new object[] { this } }.LoadDataTemplate();
        /// <summary>
        /// Taps items and achievement items share one card layout, and each inflated item gets a
        /// fresh template instance.
        /// </summary>
        private object LoadRewardsTapsDataItemTemplate() => new RewardsOverviewCardTemplate().LoadDataTemplate();
        private object LoadRewardsAchievementTemplate() => new RewardsOverviewCardTemplate().LoadDataTemplate();
        private object LoadRewardsGiftCardsDataItemTemplate() => CreateRewardCardTemplate().CreateContent();
        private object LoadReferFriendTemplate() => CreateReferFriendTemplate().CreateContent();
        private object LoadTapsRewardItemTemplate() => CreateRewardItemView();
        private object LoadRewardOverviewDisclaimerItemTemplate() => DetailsItemTemplate.CreateContent();

        /// <summary>
        /// The merchant disclaimer as RedeemFragment lays it out: the heading, then the paragraph
        /// and each disclaimer in the text label template.
        /// </summary>
        private object LoadDisclaimerTemplate()
        {
            var stack = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Fill };

            var heading = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                Margin = new Thickness(16, 16, 16, 8),
                FontFamily = "QuicksandBold",
                HorizontalTextAlignment = TextAlignment.Start,
                FontSize = 14,
                TextColor = (Color)FindStaticResource("White")
            };
            heading.SetBinding(Label.TextProperty, "MerchantDisclaimerH1");
            stack.Children.Add(heading);

            // The cast assumes the text label template's root is a Label. The binding set next
            // replaces any text binding that template already had.
            var paragraph = (Label)CreateTextLabelTemplate().CreateContent();
            paragraph.SetBinding(Label.TextProperty, "MerchantDisclaimerP1");
            stack.Children.Add(paragraph);

            var disclaimers = new StackLayout { Spacing = 0 };
            disclaimers.SetBinding(BindableLayout.ItemsSourceProperty, "Disclaimers");
            // The template itself, not its content, is handed over, so BindableLayout inflates one
            // label per Disclaimers entry, each bound to its own entry.
            BindableLayout.SetItemTemplate(disclaimers, CreateTextLabelTemplate());
            stack.Children.Add(disclaimers);

            return stack;
        }

        /// <summary>
        /// One badge, as RewardsOverviewFragment.xaml lays out its cell: the name or a lock, the
        /// badge or the locked cup, the taps needed (a check when complete) and the taps so far.
        /// </summary>
        private object LoadBadgeRewardItemTemplate()
        {
            // NegateBoolConverter inverts IsUnlocked, which splits the cell into two states. For a
            // locked badge (IsUnlocked = false), the lock icon and cup show. For an unlocked
            // badge, the name, badge image and remaining-taps label show.
            var negate = (IValueConverter)FindStaticResource("NegateBoolConverter");
            var stack = new StackLayout { Margin = new Thickness(0, 0, 16, 0), Spacing = 8 };

            var name = new Label { FontFamily = "QuicksandMedium", FontSize = 12, TextColor = Color.White, HorizontalTextAlignment = TextAlignment.Center };
            name.SetBinding(VisualElement.IsVisibleProperty, "IsUnlocked");
            name.SetBinding(Label.TextProperty, "ItemText");
            stack.Children.Add(name);

            var lockIcon = new SvgImageView { HeightRequest = 16, WidthRequest = 16, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            lockIcon.SetValue(SvgImageView.ImageSourceProperty, "resource://Norrotec.Native.SVG.rewards.lock.svg");
            lockIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUnlocked", converter: negate));
            stack.Children.Add(lockIcon);

            // The badge and the cup share the same 83 by 106 size, so the cell keeps its size
            // whichever state is shown.
            var badge = new FFImageLoading.Svg.Forms.SvgCachedImage { Aspect = Aspect.AspectFit, HeightRequest = 106, WidthRequest = 83 };
            badge.SetBinding(FFImageLoading.Forms.CachedImage.SourceProperty, "ImageSource");
            badge.SetBinding(VisualElement.IsVisibleProperty, "IsUnlocked");
            stack.Children.Add(badge);

            var cup = new FFImageLoading.Svg.Forms.SvgCachedImage
            {
                Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://Norrotec.Native.SVG.rewards.badge_cup.svg"),
                Aspect = Aspect.AspectFit,
                HeightRequest = 106,
                WidthRequest = 83
            };
            cup.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUnlocked", converter: negate));
            stack.Children.Add(cup);

            var needed = new StackLayout { Spacing = 4, HeightRequest = 20, Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.Center };
            var check = new SvgImageView { BackgroundColor = (Color)FindStaticResource("MediumPurple"), HeightRequest = 17, WidthRequest = 17 };
            check.SetValue(SvgImageView.ImageSourceProperty, "resource://Norrotec.Native.SVG.rewards.checkmark_green.svg");
            // The taps-needed row stays visible in both states, and only its check mark follows
            // IsComplete, which is separate from IsUnlocked.
            check.SetBinding(VisualElement.IsVisibleProperty, "IsComplete");
            needed.Children.Add(check);
            var neededText = new Label { FontFamily = "QuicksandMedium", FontSize = 12, VerticalOptions = LayoutOptions.Center, TextColor = Color.White };
            neededText.SetBinding(Label.TextProperty, "TotalTapsNeededText");
            needed.Children.Add(neededText);
            stack.Children.Add(needed);

            var remaining = new Label { FontFamily = "QuicksandMedium", FontSize = 12, HorizontalOptions = LayoutOptions.Center, TextColor = (Color)FindStaticResource("RedeemTapsGray") };
            remaining.SetBinding(Label.TextProperty, "TapsRemainingText");
            remaining.SetBinding(VisualElement.IsVisibleProperty, "IsUnlocked");
            stack.Children.Add(remaining);

            return stack;
        }
    }
}
