/*
 * Builds the referrals page in code: an invite card, a points summary, and a grid where the bound
 * table and an empty-state frame share rows.
 */
using System;
using FFImageLoading.Svg.Forms;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Referrals
{
	public partial class FriendReferralsPage : BaseContentPage
	{
		private FriendReferralsPage referralsPage;
		private StackLayout baseLayout;
		private Grid grid;
		private ContentView tableHeader;
		private CollectionView collectionView;
		/// <summary>
		/// Spans both grid rows, covering the header and table area.
		/// </summary>
		private Frame emptyView;

		/// <summary>
		/// Templates are stored in Resources first because the selector and views below fetch them
		/// back by key.
		/// </summary>
		private void InitializeComponent()
		{
			referralsPage = this;

			referralsPage.SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
			referralsPage.BackgroundColor = (Color)Application.Current.Resources["DarkBlue"];
			NavigationPage.SetHasNavigationBar(referralsPage, false);

			ControlTemplate headerTemplate = new ControlTemplate(() => { return LoadHeaderTemplate(); });
			DataTemplate rowTemplate = new DataTemplate(() => { return CreateReferralRow(); });
			DataTemplate lastRowTemplate = new DataTemplate(() => { return CreateLastReferralRow(); });

			referralsPage.Resources.Add("tableHeader", headerTemplate);
			referralsPage.Resources.Add("tableRow", rowTemplate);
			referralsPage.Resources.Add("lastTableRow", lastRowTemplate);

			TrackReferralsTableTemplateSelector templateSelector = new TrackReferralsTableTemplateSelector();
			templateSelector.Row = (DataTemplate)referralsPage.Resources["tableRow"];
			templateSelector.LastRow = (DataTemplate)referralsPage.Resources["lastTableRow"];

			referralsPage.Resources.Add("tableTemplateSelector", templateSelector);

			ScrollView scrollView = new ScrollView { Margin = new Thickness(0, 10, 0, 0) };

			baseLayout = new StackLayout { Spacing = 0 };

			ArrowFab backFab = new ArrowFab
			{
				HeightRequest = 24,
				WidthRequest = 24,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(16, 0, 0, 0)
			};
			backFab.SetValue(ArrowFab.ArrowKindProperty, ArrowKind.left_white);
			backFab.SetBinding(ArrowFab.TapCommandProperty, "NavigateBackCommand");
			baseLayout.Children.Add(backFab);

			Label titleLabel = new Label
			{
				Margin = new Thickness(20, 20, 0, 0),
				TextColor = Color.White,
				FontFamily = "QuicksandBold",
				FontSize = 24,
				VerticalOptions = LayoutOptions.Center
			};
			titleLabel.SetBinding(Label.TextProperty, "PageTitle");
			baseLayout.Children.Add(titleLabel);

			Frame inviteFrame = new Frame
			{
				Padding = new Thickness(20),
				CornerRadius = 20,
				HasShadow = false,
				BackgroundColor = (Color)Application.Current.Resources["DefaultActionColor"],
				Margin = new Thickness(8, 24, 8, 0)
			};

			StackLayout inviteLayout = new StackLayout
			{
				Spacing = 0,
				HorizontalOptions = LayoutOptions.Center
			};

			Label frameP1Label = new Label
			{
				TextColor = Color.White,
				Margin = new Thickness(0, 25, 0, 0),
				FontFamily = "QuicksandBold",
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				FontSize = 18
			};
			frameP1Label.SetBinding(Label.TextProperty, "Text_FrameP1");
			inviteLayout.Children.Add(frameP1Label);

			SvgCachedImage inviteImage = new SvgCachedImage
			{
				Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://Norrotec.Native.SVG.referrals.girl_boy_star_points.svg"),
				HeightRequest = 131,
				WidthRequest = 234,
				DownsampleToViewSize = true,
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 30, 0, 30)
			};
			inviteLayout.Children.Add(inviteImage);

			Label frameP2Label = new Label
			{
				TextColor = Color.White,
				HorizontalOptions = LayoutOptions.Center,
				FontFamily = "QuicksandMedium",
				FontSize = 16,
				HorizontalTextAlignment = TextAlignment.Center
			};
			frameP2Label.SetBinding(Label.TextProperty, "Text_FrameP2");
			inviteLayout.Children.Add(frameP2Label);

			Button inviteButton = new Button
			{
				FontFamily = "QuicksandBold",
				FontSize = 18,
				BackgroundColor = Color.White,
				TextColor = (Color)Application.Current.Resources["DefaultActionColor"],
				VerticalOptions = LayoutOptions.End,
				WidthRequest = 190,
				HeightRequest = 46,
				CornerRadius = 23,
				Margin = new Thickness(0, 25, 0, 0)
			};
			inviteButton.SetBinding(Button.TextProperty, "Text_InviteFriends");
			inviteButton.SetBinding(Button.CommandProperty, "InviteFriendsCommand");
			inviteLayout.Children.Add(inviteButton);

			Label rulesLabel = new Label
			{
				HorizontalTextAlignment = TextAlignment.Center,
				Margin = new Thickness(0, 20, 0, 10),
				FontSize = 12,
				TextColor = Color.White
			};

			FormattedString rulesText = new FormattedString();

			Span frameRulesSpan = new Span { FontFamily = "QuicksandRegular" };
			frameRulesSpan.SetBinding(Span.TextProperty, "Text_FrameRules");
			rulesText.Spans.Add(frameRulesSpan);

			Span rulesLinkSpan = new Span
			{
				FontFamily = "QuicksandBold",
				TextDecorations = TextDecorations.Underline
			};
			rulesLinkSpan.SetBinding(Span.TextProperty, "Text_Rules");
			TapGestureRecognizer rulesTap = new TapGestureRecognizer();
			rulesTap.SetBinding(TapGestureRecognizer.CommandProperty, "OnRulesTappedCommand");
			rulesLinkSpan.GestureRecognizers.Add(rulesTap);
			rulesText.Spans.Add(rulesLinkSpan);

			Span periodSpan = new Span { FontFamily = "QuicksandBold" };
			periodSpan.SetBinding(Span.TextProperty, "Text_PeriodSymbol");
			rulesText.Spans.Add(periodSpan);

			rulesLabel.FormattedText = rulesText;
			inviteLayout.Children.Add(rulesLabel);

			inviteFrame.Content = inviteLayout;
			baseLayout.Children.Add(inviteFrame);

			Label trackTitleLabel = new Label
			{
				TextColor = Color.White,
				FontSize = 24,
				FontFamily = "QuicksandBold",
				Margin = new Thickness(16, 20, 16, 0)
			};
			trackTitleLabel.SetBinding(Label.TextProperty, "Text_Referrals_Track_Title");
			baseLayout.Children.Add(trackTitleLabel);

			Label trackBodyLabel = new Label
			{
				FontFamily = "QuicksandMedium",
				Margin = new Thickness(16, 10, 16, 0),
				TextColor = Color.White,
				FontSize = 14
			};
			trackBodyLabel.SetBinding(Label.TextProperty, "Text_Referrals_Track_Body1");
			baseLayout.Children.Add(trackBodyLabel);

			Label learnMoreLabel = new Label
			{
				FontFamily = "QuicksandSemiBold",
				FontSize = 14,
				Margin = new Thickness(16, 2, 16, 0),
				TextColor = (Color)Application.Current.Resources["DefaultActionColor"]
			};
			learnMoreLabel.SetBinding(Label.TextProperty, "Text_Referrals_Track_LearnMore");
			TapGestureRecognizer learnMoreTap = new TapGestureRecognizer();
			learnMoreTap.SetBinding(TapGestureRecognizer.CommandProperty, "ReferralsLearnMoreCommand");
			learnMoreLabel.GestureRecognizers.Add(learnMoreTap);
			baseLayout.Children.Add(learnMoreLabel);

			StackLayout pointsLayout = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Margin = new Thickness(15, 20, 15, 0)
			};

			Grid pointsGrid = new Grid
			{
				RowSpacing = 0,
				ColumnSpacing = 0
			};

			SvgCachedImage pointsImage = new SvgCachedImage
			{
				Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://Norrotec.Native.SVG.referrals.points_stack.svg"),
				WidthRequest = 50,
				HeightRequest = 51,
				DownsampleToViewSize = true,
				Aspect = Aspect.AspectFit
			};
			pointsGrid.Children.Add(pointsImage);

			Label totalPointsLabel = new Label
			{
				TextColor = (Color)Application.Current.Resources["DarkLabel"],
				FontSize = 12,
				FontFamily = "QuicksandBold",
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center
			};
			totalPointsLabel.SetBinding(Label.TextProperty, "TotalPoints");
			pointsGrid.Children.Add(totalPointsLabel);

			pointsLayout.Children.Add(pointsGrid);

			Label totalPointsBodyLabel = new Label
			{
				TextColor = Color.White,
				FontSize = 14,
				HorizontalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontFamily = "QuicksandMedium"
			};
			totalPointsBodyLabel.SetBinding(Label.TextProperty, "Text_Referrals_Track_TotalPoints_Body2");
			pointsLayout.Children.Add(totalPointsBodyLabel);

			baseLayout.Children.Add(pointsLayout);

			grid = new Grid
			{
				RowSpacing = 0,
				ColumnSpacing = 0,
				Padding = new Thickness(0),
				Margin = new Thickness(0, 20, 0, 50)
			};
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(28) });
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			tableHeader = new ContentView
			{
				ControlTemplate = (ControlTemplate)referralsPage.Resources["tableHeader"],
				Margin = new Thickness(15, 0, 50, 0),
				WidthRequest = 343
			};
			tableHeader.SetBinding(VisualElement.IsVisibleProperty, "IsTableVisible");
			Grid.SetRow(tableHeader, 0);
			Grid.SetColumn(tableHeader, 0);
			grid.Children.Add(tableHeader);

			collectionView = new CollectionView
			{
				ItemTemplate = (DataTemplate)referralsPage.Resources["tableTemplateSelector"],
				Margin = new Thickness(15, 0, 15, 0),
				WidthRequest = 343,
				VerticalOptions = LayoutOptions.Fill,
				MinimumHeightRequest = 200,
				ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Vertical) { ItemSpacing = 0 }
			};
			collectionView.SetBinding(ItemsView.ItemsSourceProperty, "ReferralInfoList");
			collectionView.SetBinding(VisualElement.IsVisibleProperty, "IsTableVisible");
			Grid.SetRow(collectionView, 1);
			Grid.SetColumn(collectionView, 0);
			grid.Children.Add(collectionView);

			emptyView = new Frame
			{
				Padding = new Thickness(20),
				BackgroundColor = (Color)Application.Current.Resources["OpaqueFrameBackground"],
				CornerRadius = 8,
				Margin = new Thickness(16, 0),
				HasShadow = false,
				HeightRequest = 288
			};
			Grid.SetRow(emptyView, 0);
			Grid.SetColumn(emptyView, 0);
			Grid.SetRowSpan(emptyView, 2);
			emptyView.SetBinding(VisualElement.IsVisibleProperty, "IsEmptyStateVisible");

			StackLayout emptyLayout = new StackLayout
			{
				Spacing = 0,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};

			SvgCachedImage emptyImage = new SvgCachedImage
			{
				Source = (ImageSource)new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("resource://Norrotec.Native.SVG.referrals.no_items_sad.svg"),
				HeightRequest = 107,
				WidthRequest = 131,
				Aspect = Aspect.AspectFit,
				DownsampleToViewSize = true
			};
			emptyLayout.Children.Add(emptyImage);

			Label noReferralsLabel = new Label
			{
				TextColor = Color.White,
				Margin = new Thickness(0, 16, 0, 0),
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.Center,
				FontFamily = "QuicksandMedium",
				FontSize = 14
			};
			noReferralsLabel.SetBinding(Label.TextProperty, "Text_NoReferrals");
			emptyLayout.Children.Add(noReferralsLabel);

			emptyView.Content = emptyLayout;
			grid.Children.Add(emptyView);

			baseLayout.Children.Add(grid);

			scrollView.Content = baseLayout;
			referralsPage.Content = scrollView;
		}
	}
}
