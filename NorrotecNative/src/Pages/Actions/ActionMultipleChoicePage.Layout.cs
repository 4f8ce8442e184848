/*
 * Builds the page's view tree in code and binds it to the page's BindingContext. Item templates
 * and selectors go into Resources first, and the collection views then read them by key. IsMonadic
 * picks which of the two lists shows, and ShowOther dims the page behind the text composer.
 */
using Norrotec.Native.Controls;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Elements;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Actions
{
    public partial class ActionMultipleChoicePage : SVGContentPage
    {
        private ActionMultipleChoicePage actionMultipleChoice;
        /// <summary>
        /// Shown only while ShowOther is true, as vwUnderlay2 is, to dim the header while the
        /// composer is open.
        /// </summary>
        private BoxView vwUnderlay1;
        private Grid vwOptions;
        private BouncelessCollectionView lvChoices;
        private BouncelessCollectionView lvMonadicOptions;
        private CheckView btnSubmit;
        private Lottie.Forms.AnimationView animProgress;
        /// <summary>
        /// Starts hidden with AutoPlay off; when it finishes it calls animStart_OnFinish.
        /// </summary>
        private Lottie.Forms.AnimationView animStart;
        private BoxView vwUnderlay2;
        /// <summary>
        /// Added to root last, in row 0, so it is drawn over the whole stack in ActionColor.
        /// </summary>
        private BoxView vwOverlay;

        private void InitializeComponent()
        {
            var templateQuestion = CreateQuestionHeaderTemplate();
            var templatePrompt = CreateGroupHeaderTemplate();
            var templateSpacer = CreateFooterTemplate();
            var templateStandard = new DataTemplate(CreateChoiceItemView);
            var templateImages = new DataTemplate(new MultipleChoiceItemTemplate { root = this, parentValues = new object[] { this } }.LoadDataTemplate);
            var templateHeader = CreateHeaderTemplate();
            var templateOther = new DataTemplate(new OtherOptionTemplate().LoadDataTemplate);
            var templateMonadicSpacer = new DataTemplate(LoadTemplateMonadicSpacer);
            var templateRow = new DataTemplate(LoadTemplateRow);

            actionMultipleChoice = this;
            vwUnderlay1 = new BoxView();
            vwOptions = new Grid();
            lvChoices = new BouncelessCollectionView();
            lvMonadicOptions = new BouncelessCollectionView();
            btnSubmit = new CheckView();
            animProgress = new Lottie.Forms.AnimationView();
            animStart = new Lottie.Forms.AnimationView();
            vwUnderlay2 = new BoxView();
            vwOverlay = new BoxView();

            Resources = new ResourceDictionary()
            {
                { "templateQuestion"     , templateQuestion      },
                { "templatePrompt"       , templatePrompt        },
                { "templateSpacer"       , templateSpacer        },
                { "templateStandard"     , templateStandard      },
                { "templateImages"       , templateImages        },
                { "templateHeader"       , templateHeader        },
                { "templateOther"        , templateOther         },
                { "templateMonadicSpacer", templateMonadicSpacer },
                { "templateRow"          , templateRow           },
                { "customSelector"       , new MultipleChoiceOptionTemplateSelector
                {
                    ImageTemplate = templateImages,
                    OtherTemplate = templateOther,
                    SpacerTemplate = templateSpacer,
                    StandardTemplate = templateStandard
                } },
                { "monadicSelector",  new MultipleChoiceOptionMonadicTemplateSelector
                {
                    SpacerTemplate = templateMonadicSpacer,
                    RowTemplate = templateRow
                } }
            };

            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);

            BackgroundColor = Color.Black;
            NavigationPage.SetHasNavigationBar(this, false);

            var root = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };

            var stack = new StackLayout
            {
                Spacing = 0,
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.Fill
            };
            Grid.SetRow(stack, 0);
            stack.SetBinding(VisualElement.BackgroundColorProperty, "ActionColor");

            var header = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                HeightRequest = 48,
                HorizontalOptions = LayoutOptions.Fill
            };
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(16) });

            var skipControl = new SkipControl { HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Fill };
            Grid.SetColumn(skipControl, 1);
            skipControl.SetBinding(SkipControl.CommandProperty, "SkipCommand");
            skipControl.SetBinding(VisualElement.IsVisibleProperty, "IsSkipVisible");
            header.Children.Add(skipControl);

            var closeView = new CloseView { HorizontalOptions = LayoutOptions.End };
            Grid.SetColumn(closeView, 3);
            closeView.SetBinding(CloseView.CommandProperty, "CancelCommand");
            header.Children.Add(closeView);

            Grid.SetColumn(vwUnderlay1, 0);
            Grid.SetColumnSpan(vwUnderlay1, 5);
            vwUnderlay1.HorizontalOptions = LayoutOptions.FillAndExpand;
            vwUnderlay1.VerticalOptions = LayoutOptions.FillAndExpand;
            vwUnderlay1.BackgroundColor = (Color)Application.Current.Resources["Overlay"];
            vwUnderlay1.SetBinding(VisualElement.IsVisibleProperty, "ShowOther");
            header.Children.Add(vwUnderlay1);

            stack.Children.Add(header);

            vwOptions.RowSpacing = 0;
            vwOptions.ColumnSpacing = 0;
            vwOptions.VerticalOptions = LayoutOptions.FillAndExpand;
            vwOptions.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            vwOptions.RowDefinitions.Add(new RowDefinition { Height = new GridLength(91) });
            vwOptions.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            vwOptions.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(91) });

            Grid.SetColumn(lvChoices, 0);
            Grid.SetColumnSpan(lvChoices, 2);
            Grid.SetRow(lvChoices, 0);
            Grid.SetRowSpan(lvChoices, 2);
            lvChoices.Margin = new Thickness(0);
            lvChoices.BackgroundColor = (Color)Application.Current.Resources["White"];
            lvChoices.SetBinding(StructuredItemsView.HeaderProperty, ".");
            lvChoices.HeaderTemplate = (DataTemplate)Resources["templateHeader"];
            lvChoices.SetBinding(ItemsView.ItemsSourceProperty, "Options");
            lvChoices.ItemTemplate = (DataTemplate)Resources["customSelector"];
            lvChoices.SetBinding(VisualElement.IsVisibleProperty, new Binding { Path = "IsMonadic", Converter = (IValueConverter)Application.Current.Resources["NegateBoolConverter"] });
            lvChoices.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
            lvChoices.HeightRequest = 300;
            lvChoices.SelectionMode = Xamarin.Forms.SelectionMode.None;

            vwOptions.Children.Add(lvChoices);

            Grid.SetColumn(lvMonadicOptions, 0);
            Grid.SetColumnSpan(lvMonadicOptions, 2);
            Grid.SetRow(lvMonadicOptions, 0);
            Grid.SetRowSpan(lvMonadicOptions, 2);
            lvMonadicOptions.BackgroundColor = (Color)Application.Current.Resources["White"];
            lvMonadicOptions.SetBinding(StructuredItemsView.HeaderProperty, ".");
            lvMonadicOptions.HeaderTemplate = (DataTemplate)Resources["templateHeader"];
            lvMonadicOptions.SetBinding(ItemsView.ItemsSourceProperty, "Rows");
            lvMonadicOptions.SetBinding(VisualElement.IsVisibleProperty, "IsMonadic");
            lvMonadicOptions.ItemTemplate = (DataTemplate)Resources["monadicSelector"];
            lvMonadicOptions.VerticalOptions = LayoutOptions.FillAndExpand;
            lvMonadicOptions.HeightRequest = 300;
            lvMonadicOptions.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
            lvMonadicOptions.SelectionMode = Xamarin.Forms.SelectionMode.None;

            vwOptions.Children.Add(lvMonadicOptions);

            var submitContainer = new Grid
            {
                HeightRequest = 90,
                WidthRequest = 90,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 0, 10, 5)
            };
            Grid.SetColumn(submitContainer, 1);
            Grid.SetRow(submitContainer, 1);
            submitContainer.SetBinding(VisualElement.IsVisibleProperty, "Submittable");

            btnSubmit.SetBinding(CheckView.CommandProperty, "SubmitCommand");
            btnSubmit.SetValue(CheckView.IsActiveProperty, true);
            btnSubmit.HeightRequest = 65;
            btnSubmit.WidthRequest = 65;
            btnSubmit.SetBinding(VisualElement.IsVisibleProperty, new Binding { Path = "IsSubmitting", Converter = (IValueConverter)Application.Current.Resources["NegateBoolConverter"] });

            btnSubmit.HorizontalOptions = LayoutOptions.Center;
            btnSubmit.VerticalOptions = LayoutOptions.Center;

            submitContainer.Children.Add(btnSubmit);

            animProgress.Animation = "animations/mission_submit_processing_style_1.json";
            animProgress.RepeatCount = 1000;
            animProgress.RepeatMode = Lottie.Forms.RepeatMode.Infinite;
            animProgress.AutoPlay = false;
            animProgress.HeightRequest = 75;
            animProgress.WidthRequest = 75;
            animProgress.HorizontalOptions = LayoutOptions.Center;
            animProgress.VerticalOptions = LayoutOptions.Center;
            animProgress.IsVisible = false;
            animProgress.Margin = new Thickness(-4, -4, 0, 0);

            submitContainer.Children.Add(animProgress);

            animStart.Animation = "animations/mission_submit_start_style_1.json";
            animStart.AutoPlay = false;
            animStart.HorizontalOptions = LayoutOptions.Center;
            animStart.VerticalOptions = LayoutOptions.Center;
            animStart.HeightRequest = 75;
            animStart.WidthRequest = 75;
            animStart.IsVisible = false;
            animStart.OnFinishedAnimation += animStart_OnFinish;
            animStart.Margin = new Thickness(-4, -4, 0, 0);

            submitContainer.Children.Add(animStart);
            vwOptions.Children.Add(submitContainer);

            Grid.SetRow(vwUnderlay2, 0);
            Grid.SetRowSpan(vwUnderlay2, 2);
            Grid.SetColumn(vwUnderlay2, 0);
            Grid.SetColumnSpan(vwUnderlay2, 2);
            vwUnderlay2.HorizontalOptions = LayoutOptions.FillAndExpand;
            vwUnderlay2.VerticalOptions = LayoutOptions.FillAndExpand;
            vwUnderlay2.BackgroundColor = (Color)Application.Current.Resources["Overlay"];
            vwUnderlay2.SetBinding(VisualElement.IsVisibleProperty, new Binding { Path = "ShowOther" });

            vwOptions.Children.Add(vwUnderlay2);
            stack.Children.Add(vwOptions);

            var textComposer = new TextComposer();
            textComposer.SetBinding(VisualElement.IsVisibleProperty, new Binding { Path = "ShowOther" });
            textComposer.SetBinding(TextComposer.CompleteCommandProperty, new Binding { Path = "DismissCommand" });
            textComposer.SetBinding(TextComposer.DismissCommandProperty, new Binding { Path = "DismissCommand" });
            textComposer.SetBinding(TextComposer.TextProperty, new Binding { Path = "Other.Value", Mode = BindingMode.TwoWay });
            textComposer.SetBinding(TextComposer.PlaceholderProperty, new Binding { Path = "Other.Text" });
            textComposer.SetBinding(TextComposer.MaxLengthProperty, new Binding { Path = "Other.MaxLength" });
            textComposer.SetBinding(TextComposer.MinLengthProperty, new Binding { Path = "Other.MinLength" });
            textComposer.SetValue(TextComposer.DismissModeProperty, false);
            textComposer.SetBinding(TextComposer.DismissTextProperty, new Binding { Path = "Text_General_Done" });
            textComposer.SetValue(TextComposer.FocusOnVisibleProperty, true);
            textComposer.BackgroundColor = (Color)Application.Current.Resources["White"];

            stack.Children.Add(textComposer);
            stack.Children.Add(new KeyboardSpacer());

            root.Children.Add(stack);

            Grid.SetRow(vwOverlay, 0);
            vwOverlay.SetBinding(VisualElement.BackgroundColorProperty, "ActionColor");

            root.Children.Add(vwOverlay);

            Content = root;
        }

        /// <summary>
        /// Monadic spacer row: an 80-unit gap under the last row, as the other spacers.
        /// </summary>
        private object LoadTemplateMonadicSpacer()
        {
            return new BoxView { HeightRequest = 80, HorizontalOptions = LayoutOptions.FillAndExpand };
        }

        /// <summary>
        /// Monadic option row: the grid scale row the grid scale page shows for the same item.
        /// </summary>
        private object LoadTemplateRow()
        {
            return new Fragments.GridScaleFragment();
        }

        /// <summary>
        /// The page and the resource holders the image template looks its keys up in.
        /// </summary>
        private sealed partial class MultipleChoiceItemTemplate
        {
            internal object[] parentValues;
            internal ActionMultipleChoicePage root;
        }
    }
}
