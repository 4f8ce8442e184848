/*
 * Builds the rank page's interface in code. It registers a label style and the list's row
 * templates, then stacks a header, a full-height list, a submit button with two animations in the
 * bottom-right cell, and a dimmed backdrop with a value selector on top. Last comes a full-page
 * overlay. Most controls bind to the page's binding context by path. The backdrop tap and the
 * selector swipe bind to the page's own SelectorDownCommand instead.
 */
using Lottie.Forms;
using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Effects;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionGridRankPage : SVGContentPage
    {
        /// <summary>
        /// Set to this page in InitializeComponent and registered under the same name in its name
        /// scope.
        /// </summary>
        private ActionGridRankPage actionGridRank;
        private Grid vwGrid;
        private ListView lvGrid;
        private CheckView btnSubmit;
        private AnimationView animProgress;
        private AnimationView animStart;
        private StackLayout SelectorComponent;
        private BoxView vwOverlay;

        /// <summary>
        /// A missing key or a value of another type throws while the page is being built.
        /// </summary>
        private static T GetResource<T>(string key)
        {
            return (T)Application.Current.Resources[key];
        }

        /// <summary>
        /// Resources must be set before any question row is created, because CreateQuestionTemplate
        /// reads PointValueLabel from the page's own Resources.
        /// </summary>
        private void InitializeComponent()
        {
            actionGridRank = this;
            // The value tiles find the page by this name for SelectValueCommand.
            var nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            ((INameScope)nameScope).RegisterName("actionGridRank", this);

            var resources = new ResourceDictionary();

            var pointValueLabel = new Style(typeof(Label));
            pointValueLabel.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = "QuicksandBold" });
            pointValueLabel.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = GetResource<Color>("White") });
            pointValueLabel.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = 11d });
            pointValueLabel.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(8, 12, 0, 0) });
            resources.Add("PointValueLabel", pointValueLabel);

            var templateQuestion = new DataTemplate(CreateQuestionTemplate);
            resources.Add("templateQuestion", templateQuestion);
            var templateInstruction = new DataTemplate(new InstructionCellTemplate().LoadDataTemplate);
            resources.Add("templateInstruction", templateInstruction);
            var templateSpacer = new DataTemplate(new SpacerCellTemplate().LoadDataTemplate);
            resources.Add("templateSpacer", templateSpacer);
            var templateDivider = new DataTemplate(new DividerCellTemplate().LoadDataTemplate);
            resources.Add("templateDivider", templateDivider);
            var templateRow = new DataTemplate(new RankCellTemplate().LoadDataTemplate);
            resources.Add("templateRow", templateRow);

            var customSelector = new GridRankOptionTemplateSelector
            {
                HeaderTemplate = templateQuestion,
                RowTemplate = templateRow,
                SpacerTemplate = templateSpacer,
                InstructionTemplate = templateInstruction,
                DividerTemplate = templateDivider
            };
            resources.Add("customSelector", customSelector);

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            BackgroundColor = Color.Black;
            NavigationPage.SetHasNavigationBar(this, false);
            Resources = resources;

            var rootLayout = new AbsoluteLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var mainStack = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill
            };
            AbsoluteLayout.SetLayoutBounds(mainStack, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(mainStack, AbsoluteLayoutFlags.All);
            mainStack.SetBinding(VisualElement.BackgroundColorProperty, "ActionColor");

            // Header with skip and close buttons
            var header = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                HeightRequest = 48,
                HorizontalOptions = LayoutOptions.Fill
            };
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });

            var skip = new SkipControl
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(skip, 1);
            skip.SetBinding(SkipControl.CommandProperty, "SkipCommand");
            skip.SetBinding(VisualElement.IsVisibleProperty, "IsSkipVisible");
            header.Children.Add(skip);

            var close = new CloseView();
            Grid.SetColumn(close, 3);
            close.SetBinding(CloseView.CommandProperty, "CancelCommand");
            close.HorizontalOptions = LayoutOptions.End;
            header.Children.Add(close);

            mainStack.Children.Add(header);

            vwGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand
            };
            vwGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            vwGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(91) });
            vwGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            vwGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(91) });

            lvGrid = new ListView
            {
                BackgroundColor = GetResource<Color>("White"),
                ItemTemplate = customSelector,
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                SelectionMode = ListViewSelectionMode.None
            };
            Grid.SetColumn(lvGrid, 0);
            Grid.SetColumnSpan(lvGrid, 2);
            Grid.SetRow(lvGrid, 0);
            Grid.SetRowSpan(lvGrid, 2);
            lvGrid.SetBinding(ListView.ItemsSourceProperty, "Items");
            lvGrid.Effects.Add(new BouncelessScrollableEffect());
            vwGrid.Children.Add(lvGrid);

            // Submit button with its animations
            var submitLayout = new AbsoluteLayout
            {
                HeightRequest = 75,
                WidthRequest = 75,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 16, 0)
            };
            Grid.SetColumn(submitLayout, 0);
            Grid.SetColumnSpan(submitLayout, 2);
            Grid.SetRow(submitLayout, 1);
            submitLayout.SetBinding(VisualElement.IsVisibleProperty, "Submittable");

            btnSubmit = new CheckView
            {
                HeightRequest = 72,
                WidthRequest = 72,
                Margin = new Thickness(0, 0, 6, 0),
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center
            };
            AbsoluteLayout.SetLayoutBounds(btnSubmit, new Rectangle(1, 1, 72, 72));
            AbsoluteLayout.SetLayoutFlags(btnSubmit, AbsoluteLayoutFlags.PositionProportional);
            btnSubmit.SetBinding(CheckView.CommandProperty, "SubmitCommand");
            btnSubmit.SetValue(CheckView.IsActiveProperty, true);
            btnSubmit.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSubmitting", converter: GetResource<IValueConverter>("NegateBoolConverter")));
            submitLayout.Children.Add(btnSubmit);

            animProgress = new AnimationView
            {
                HeightRequest = 96,
                WidthRequest = 96,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false
            };
            AbsoluteLayout.SetLayoutBounds(animProgress, new Rectangle(1, 1, 96, 96));
            AbsoluteLayout.SetLayoutFlags(animProgress, AbsoluteLayoutFlags.PositionProportional);
            animProgress.SetValue(AnimationView.AnimationProperty, "animations/mission_submit_processing_style_1.json");
            animProgress.SetValue(AnimationView.RepeatCountProperty, 1000);
            animProgress.SetValue(AnimationView.RepeatModeProperty, RepeatMode.Restart);
            animProgress.SetValue(AnimationView.AutoPlayProperty, false);
            submitLayout.Children.Add(animProgress);

            animStart = new AnimationView
            {
                HeightRequest = 96,
                WidthRequest = 96,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                IsVisible = false
            };
            AbsoluteLayout.SetLayoutBounds(animStart, new Rectangle(1, 1, 96, 96));
            AbsoluteLayout.SetLayoutFlags(animStart, AbsoluteLayoutFlags.PositionProportional);
            animStart.SetValue(AnimationView.AnimationProperty, "animations/mission_submit_start_style_1.json");
            animStart.SetValue(AnimationView.AutoPlayProperty, false);
            animStart.OnFinishedAnimation += animStart_OnFinish;
            submitLayout.Children.Add(animStart);

            vwGrid.Children.Add(submitLayout);

            // Dimmed backdrop behind the value selector
            var selectorBackdrop = new BoxView
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = GetResource<Color>("Overlay")
            };
            selectorBackdrop.SetBinding(VisualElement.IsVisibleProperty, "ShowSelector");
            Grid.SetColumn(selectorBackdrop, 0);
            Grid.SetColumnSpan(selectorBackdrop, 2);
            Grid.SetRow(selectorBackdrop, 0);
            Grid.SetRowSpan(selectorBackdrop, 2);
            var backdropTap = new TapGestureRecognizer();
            backdropTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SelectorDownCommand", source: this));
            selectorBackdrop.GestureRecognizers.Add(backdropTap);
            vwGrid.Children.Add(selectorBackdrop);

            // Value selector sliding up from the bottom
            SelectorComponent = new StackLayout
            {
                Opacity = 0,
                InputTransparent = true,
                Spacing = 0,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetColumn(SelectorComponent, 0);
            Grid.SetColumnSpan(SelectorComponent, 2);
            Grid.SetRow(SelectorComponent, 0);
            Grid.SetRowSpan(SelectorComponent, 2);
            var selectorSwipe = new SwipeGestureRecognizer { Direction = SwipeDirection.Down };
            selectorSwipe.SetBinding(SwipeGestureRecognizer.CommandProperty, new Binding("SelectorDownCommand", source: this));
            SelectorComponent.GestureRecognizers.Add(selectorSwipe);

            var handle = new Grid
            {
                RowSpacing = 0,
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.Fill,
                ColumnSpacing = 0
            };
            handle.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8) });
            handle.RowDefinitions.Add(new RowDefinition { Height = new GridLength(8) });
            handle.RowDefinitions.Add(new RowDefinition { Height = new GridLength(24) });

            var handleTop = new BoxView
            {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                CornerRadius = new CornerRadius(8)
            };
            Grid.SetRow(handleTop, 0);
            Grid.SetRowSpan(handleTop, 2);
            handle.Children.Add(handleTop);

            var handleBottom = new BoxView
            {
                BackgroundColor = Color.White,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(handleBottom, 1);
            Grid.SetRowSpan(handleBottom, 2);
            handle.Children.Add(handleBottom);

            var handleBar = new BoxView
            {
                BackgroundColor = Color.FromHex("#D9D9D9"),
                HeightRequest = 4,
                WidthRequest = 34,
                CornerRadius = new CornerRadius(2),
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(handleBar, 1);
            handle.Children.Add(handleBar);

            SelectorComponent.Children.Add(handle);

            // Current item with its selected rank
            var currentItem = new Grid
            {
                HorizontalOptions = LayoutOptions.Fill,
                BackgroundColor = Color.White,
                Padding = new Thickness(0, 12, 16, 24)
            };
            currentItem.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(54) });
            currentItem.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var blankRank = new BoxView
            {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 42,
                WidthRequest = 42,
                Margin = new Thickness(0),
                BackgroundColor = GetResource<Color>("GridRankBlank"),
                CornerRadius = new CornerRadius(0, 3, 0, 3)
            };
            Grid.SetColumn(blankRank, 0);
            blankRank.SetBinding(VisualElement.IsVisibleProperty, new Binding("CurrentItem.HasSelection", converter: GetResource<IValueConverter>("NegateBoolConverter")));
            currentItem.Children.Add(blankRank);

            var selectedRank = new BoxView
            {
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 42,
                WidthRequest = 42,
                Margin = new Thickness(0),
                BackgroundColor = GetResource<Color>("ConfirmButton"),
                CornerRadius = new CornerRadius(0, 3, 0, 3)
            };
            Grid.SetColumn(selectedRank, 0);
            selectedRank.SetBinding(VisualElement.IsVisibleProperty, "CurrentItem.HasSelection");
            currentItem.Children.Add(selectedRank);

            var rankLabel = new Label
            {
                Margin = new Thickness(0),
                FontFamily = "BarlowBold",
                FontSize = 16,
                TextColor = GetResource<Color>("White"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(rankLabel, 0);
            rankLabel.SetBinding(Label.FormattedTextProperty, "CurrentItem.SelectedRankText");
            currentItem.Children.Add(rankLabel);

            var itemLabel = new Label
            {
                FontFamily = "BarlowBold",
                FontSize = 16,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Start
            };
            Grid.SetColumn(itemLabel, 1);
            itemLabel.SetBinding(Label.TextProperty, "CurrentItem.Text");
            currentItem.Children.Add(itemLabel);

            SelectorComponent.Children.Add(currentItem);

            // Rank values
            var valuesRow1 = new StackLayout
            {
                Padding = new Thickness(8, 12, 8, 12),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 48,
                BackgroundColor = Color.White
            };
            valuesRow1.SetBinding(BindableLayout.ItemsSourceProperty, "ValuesRow1");
            BindableLayout.SetItemTemplate(valuesRow1, CreateRankValueTemplate());
            SelectorComponent.Children.Add(valuesRow1);

            var valuesRow2 = new StackLayout
            {
                Padding = new Thickness(8, 12, 8, 12),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 48,
                BackgroundColor = Color.White
            };
            valuesRow2.SetBinding(BindableLayout.ItemsSourceProperty, "ValuesRow2");
            valuesRow2.SetBinding(VisualElement.IsVisibleProperty, "ShowValuesRow2");
            BindableLayout.SetItemTemplate(valuesRow2, new DataTemplate(new ValuesRow2Template { parentValues = new object[] { this } }.LoadDataTemplate));
            SelectorComponent.Children.Add(valuesRow2);

            vwGrid.Children.Add(SelectorComponent);
            mainStack.Children.Add(vwGrid);
            rootLayout.Children.Add(mainStack);

            vwOverlay = new BoxView();
            AbsoluteLayout.SetLayoutBounds(vwOverlay, new Rectangle(0, 0, 1, 1));
            AbsoluteLayout.SetLayoutFlags(vwOverlay, AbsoluteLayoutFlags.All);
            vwOverlay.SetBinding(VisualElement.BackgroundColorProperty, "ActionColor");
            rootLayout.Children.Add(vwOverlay);

            Content = rootLayout;
        }

        /// <summary>
        /// The question row: the question, the point values of the scale's ends and the preroll
        /// link, which binds to the page's view model rather than the row.
        /// </summary>
        private object CreateQuestionTemplate()
        {
            // The bottom padding of 44 leaves room for the preroll link, whose margin of -28 pulls
            // it back into that space.
            var stack = new StackLayout
            {
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Fill,
                Padding = new Thickness(16, 16, 16, 44)
            };
            stack.SetBinding(VisualElement.BackgroundColorProperty, "ActionColor");

            var question = new Label
            {
                Style = GetResource<Style>("MissionQuestion"),
                HorizontalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 0, 0, 10)
            };
            question.SetBinding(Label.FormattedTextProperty, "FormattedText");
            stack.Children.Add(question);

            var pointTop = new Label { Style = (Style)Resources["PointValueLabel"] };
            pointTop.SetBinding(Label.TextProperty, "ValuePointTopText");
            stack.Children.Add(pointTop);

            var pointBottom = new Label { Style = (Style)Resources["PointValueLabel"] };
            pointBottom.SetBinding(Label.TextProperty, "ValuePointBottomText");
            stack.Children.Add(pointBottom);

            var prerollLink = new ViewLink { Margin = new Thickness(0, 16, 0, -28) };
            prerollLink.SetBinding(ViewLink.DisplayTypeProperty, "PrerollDisplayType");
            prerollLink.SetBinding(ViewLink.CommandProperty, "PrerollTappedCommand");
            prerollLink.SetBinding(ViewLink.IsLinkVisibleProperty, "IsPrerollVisible");
            // Every binding set above on the link resolves against this context, so it uses the
            // page's ViewModel rather than the row item.
            prerollLink.SetBinding(BindableObject.BindingContextProperty, new Binding("ViewModel", source: this));
            stack.Children.Add(prerollLink);

            return new ViewCell { View = stack };
        }

        /// <summary>
        /// The page the value tile looks its name and resources up in.
        /// </summary>
        private sealed partial class ValuesRow2Template
        {
            /// <summary>
            /// Holds the page as its only element, set where the second values row's template is
            /// built.
            /// </summary>
            internal object[] parentValues;
        }
    }
}
