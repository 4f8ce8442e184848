/*
 * Builds the play view in code: one absolute layout stacks a 3x3 tile board, a loading animation,
 * an empty-dashboard panel, a board-complete animation and a verify banner. Each layer's
 * visibility is bound to its own flag. Most bindings resolve against the binding context's
 * GameBoardViewModel and DashboardViewModel, while the complete animation and the tile backgrounds
 * bind to this fragment.
 */
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Lottie.Forms;
using Norrotec.Native.Controls.Buttons;
using Norrotec.Native.Models.UI;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class PlayFragment : DashboardFragment, IGameBoardVisual
    {
        private PlayFragment playFragment;
        private AbsoluteLayout abLayout;
        private RelativeLayout root;
        private BoxView bgTile1, bgTile2, bgTile3, bgTile4, bgTile5, bgTile6, bgTile7, bgTile8, bgTile9;
        private TileFragment tile1, tile2, tile3, tile4, tile5, tile6, tile7, tile8, tile9;
        private Grid gdLottie;
        private AnimationView clearBoardLottieAnimation;
        private VerifyBannerFragment verifyBanner;

        /// <summary>
        /// Children added later draw on top, so the verify banner covers every other layer. The
        /// board is a 7x7 grid of alternating 16-unit gutters and star cells, and its height
        /// follows the parent's width so it stays square. Tiles sit at odd indices, with Tile1 to
        /// Tile3 in row 5 (the bottom) and Tile7 to Tile9 in row 1.
        /// </summary>
        private void InitializeComponent()
        {
            playFragment = this;
            abLayout = new AbsoluteLayout();
            this.SetBinding(VisualElement.BackgroundColorProperty, "GameBoardViewModel.Swatch.background");

            root = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            AbsoluteLayout.SetLayoutBounds(root, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(root, AbsoluteLayoutFlags.SizeProportional);

            var board = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0
            };
            RelativeLayout.SetWidthConstraint(board, Constraint.RelativeToParent(parent => parent.Width));
            RelativeLayout.SetHeightConstraint(board, Constraint.RelativeToParent(parent => parent.Width));
            board.SetBinding(VisualElement.IsVisibleProperty, "GameBoardViewModel.HasData");
            for (int index = 0; index < 7; index++)
            {
                GridLength length = index % 2 == 0 ? new GridLength(16) : new GridLength(1, GridUnitType.Star);
                board.RowDefinitions.Add(new RowDefinition { Height = length });
                board.ColumnDefinitions.Add(new ColumnDefinition { Width = length });
            }

            bgTile3 = CreateBackgroundTile(board, 5, 5);
            bgTile2 = CreateBackgroundTile(board, 5, 3);
            bgTile1 = CreateBackgroundTile(board, 5, 1);
            bgTile6 = CreateBackgroundTile(board, 3, 5);
            bgTile5 = CreateBackgroundTile(board, 3, 3);
            bgTile4 = CreateBackgroundTile(board, 3, 1);
            bgTile9 = CreateBackgroundTile(board, 1, 5);
            bgTile8 = CreateBackgroundTile(board, 1, 3);
            bgTile7 = CreateBackgroundTile(board, 1, 1);

            tile3 = CreateTile(board, 5, 5, "Tile3");
            tile2 = CreateTile(board, 5, 3, "Tile2");
            tile1 = CreateTile(board, 5, 1, "Tile1");
            tile6 = CreateTile(board, 3, 5, "Tile6");
            tile5 = CreateTile(board, 3, 3, "Tile5");
            tile4 = CreateTile(board, 3, 1, "Tile4");
            tile9 = CreateTile(board, 1, 5, "Tile9");
            tile8 = CreateTile(board, 1, 3, "Tile8");
            tile7 = CreateTile(board, 1, 1, "Tile7");

            ((System.Collections.Generic.IList<View>)root.Children).Add(board);
            abLayout.Children.Add(root);

            var loadingLayout = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            loadingLayout.SetBinding(VisualElement.IsVisibleProperty, "GameBoardViewModel.IsLoading");
            AbsoluteLayout.SetLayoutBounds(loadingLayout, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(loadingLayout, AbsoluteLayoutFlags.SizeProportional);

            var loadingAnimation = new AnimationView
            {
                HeightRequest = 200,
                WidthRequest = 300,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            loadingAnimation.SetValue(AnimationView.AnimationProperty, "animations/dashboard_loading_dark_repeat.json");
            loadingAnimation.SetValue(AnimationView.RepeatCountProperty, 1000);
            loadingAnimation.SetValue(AnimationView.RepeatModeProperty, RepeatMode.Restart);
            loadingAnimation.SetValue(AnimationView.AutoPlayProperty, true);
            loadingLayout.Children.Add(loadingAnimation);
            abLayout.Children.Add(loadingLayout);

            var emptyLayout = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            emptyLayout.SetBinding(VisualElement.IsVisibleProperty, "GameBoardViewModel.IsEmpty");
            AbsoluteLayout.SetLayoutBounds(emptyLayout, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(emptyLayout, AbsoluteLayoutFlags.SizeProportional);

            var emptyImage = new SvgCachedImage
            {
                HeightRequest = 150,
                WidthRequest = 150,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            emptyImage.SetBinding(CachedImage.SourceProperty, "DashboardViewModel.EmptyDashboardSvgSource");
            emptyLayout.Children.Add(emptyImage);

            var emptyTitle = new Label
            {
                FontFamily = "QuicksandBold",
                FontSize = 24,
                Margin = new Thickness(40, 0, 40, 0),
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center
            };
            emptyTitle.SetBinding(Label.TextProperty, "DashboardViewModel.EmptyDashboardTitle");
            emptyLayout.Children.Add(emptyTitle);

            var emptyMessage = new Label
            {
                FontFamily = "QuicksandMedium",
                FontSize = 16,
                Margin = new Thickness(40, 15, 40, 0),
                TextColor = Color.White,
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center
            };
            emptyMessage.SetBinding(Label.TextProperty, "DashboardViewModel.EmptyDashboardMessage");
            emptyLayout.Children.Add(emptyMessage);

            var buttonContainer = new Grid
            {
                HeightRequest = 48,
                Margin = new Thickness(0, 40, 0, 0)
            };
            var emptyButton = new PrimaryButton();
            emptyButton.SetBinding(PrimaryButton.ButtonTextProperty, "DashboardViewModel.EmptyDashboardButtonText");
            emptyButton.SetBinding(PrimaryButton.OnTappedCommandProperty, "DashboardViewModel.EmptyDashboardButtonCommand");
            emptyButton.ButtonBackgroundColor = (Color)Application.Current.Resources["ConfirmButton"];
            emptyButton.SetValue(PrimaryButton.ButtonTextColorProperty, Color.White);
            emptyButton.HeightRequest = 48;
            emptyButton.Margin = new Thickness(80, 0, 80, 0);
            emptyButton.SetValue(PrimaryButton.ButtonFontSizeProperty, 16);
            emptyButton.SetValue(PrimaryButton.IsFontBoldProperty, true);
            emptyButton.SetValue(PrimaryButton.ButtonFontProperty, ButtonFontKind.Quicksand);
            emptyButton.SetBinding(VisualElement.IsVisibleProperty, "DashboardViewModel.IsEmptyDashboardButtonVisible");
            buttonContainer.Children.Add(emptyButton);
            emptyLayout.Children.Add(buttonContainer);

            var skipLabel = new Label
            {
                TextColor = Color.FromRgb(190, 190, 190),
                TextDecorations = TextDecorations.Underline,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 40, 0, 0)
            };
            skipLabel.SetBinding(Label.TextProperty, "DashboardViewModel.Text_Dashboard_Empty_Push_Notification_Skip");
            skipLabel.SetBinding(VisualElement.IsVisibleProperty, "DashboardViewModel.IsPushSkipVisible");
            var skipTap = new TapGestureRecognizer();
            skipTap.SetBinding(TapGestureRecognizer.CommandProperty, "DashboardViewModel.SkipPushPermissionCommand");
            skipLabel.GestureRecognizers.Add(skipTap);
            emptyLayout.Children.Add(skipLabel);
            abLayout.Children.Add(emptyLayout);

            gdLottie = new Grid
            {
                HeightRequest = 1348,
                WidthRequest = 900
            };
            gdLottie.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCompleteLottieVisible", source: this));
            AbsoluteLayout.SetLayoutBounds(gdLottie, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(gdLottie, AbsoluteLayoutFlags.SizeProportional);

            clearBoardLottieAnimation = new AnimationView
            {
                HeightRequest = 1348,
                WidthRequest = 900
            };
            clearBoardLottieAnimation.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsCompleteLottieVisible", source: this));
            clearBoardLottieAnimation.SetValue(AnimationView.AnimationProperty, "animations/dashboard_complete_style_2.json");
            clearBoardLottieAnimation.SetValue(AnimationView.AutoPlayProperty, false);
            clearBoardLottieAnimation.OnFinishedAnimation += clearBoardLottieAnimation_OnFinish;
            gdLottie.Children.Add(clearBoardLottieAnimation);
            abLayout.Children.Add(gdLottie);

            verifyBanner = new VerifyBannerFragment
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            verifyBanner.SetBinding(VisualElement.IsVisibleProperty, "DashboardViewModel.IsVerifyBannerVisible");
            AbsoluteLayout.SetLayoutBounds(verifyBanner, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(verifyBanner, AbsoluteLayoutFlags.All);
            verifyBanner.SetBinding(VerifyBannerFragment.VerifyEmblemKindProperty, "DashboardViewModel.VerifyEmblemKind");
            abLayout.Children.Add(verifyBanner);

            SetValue(ContentView.ContentProperty, abLayout);
        }

        private BoxView CreateBackgroundTile(Grid board, int row, int column)
        {
            var tile = new BoxView
            {
                Margin = new Thickness(0),
                CornerRadius = 8,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetRow(tile, row);
            Grid.SetColumn(tile, column);
            // Source is this fragment, not the binding context, so UIConfig is read from the
            // fragment itself.
            tile.SetBinding(VisualElement.BackgroundColorProperty, new Binding("UIConfig.tile_bg", source: this));
            board.Children.Add(tile);
            return tile;
        }

        private TileFragment CreateTile(Grid board, int row, int column, string tileName)
        {
            var tile = new TileFragment
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(tile, row);
            Grid.SetColumn(tile, column);
            // The path is built from the name, so "Tile5" binds to GameBoardViewModel.Tile5.
            tile.SetBinding(TileFragment.TileProperty, "GameBoardViewModel." + tileName);
            tile.SetBinding(TileFragment.GameBoardProperty, "GameBoardViewModel");
            tile.SetBinding(TileFragment.DashboardProperty, "DashboardViewModel");
            board.Children.Add(tile);
            return tile;
        }
    }
}
