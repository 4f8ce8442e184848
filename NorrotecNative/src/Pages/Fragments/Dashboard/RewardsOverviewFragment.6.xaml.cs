/*
 * Builds the template for a rewards dashboard card: a title with a tappable "View details" label,
 * a details line, a divider, a horizontal strip of persona items and a footnote badge, all bound
 * by property name to the item the template renders. The constructor subscribes to the view
 * model's display-reward command, so each signal pushes a reminder fragment and then calls
 * OnCompleted on that same command. Styles and colors are looked up in the fragment's own
 * resources first, then in the application's.
 */
using System;
using System.Reactive.Linq;
using SDK.Services;
using Norrotec.Native.Components;
using Norrotec.Native.Viewmodels.Dashboard;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [XamlFilePath("Pages\\Fragments\\Dashboard\\RewardsOverviewFragment.xaml")]
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        public RewardsOverviewFragment()
        {
            InitializeComponent();

            // The emitted value is discarded; only its arrival triggers DisplayReward.
            ViewModel.DisplayRewardCommand.Subscribe(_ => DisplayReward());
        }

        void DisplayReward()
        {
            // The cast throws InvalidCastException if Application.Current is not an App, and the
            // push service is resolved again from the SDK container on every call.
            var app = (App)Application.Current;
            var pushFragmentService = app.SDKContainer.Resolver.Resolve<IPushFragmentService>();
            pushFragmentService.PushFragment(new RewardReminderFragment());

            // Completion is signalled only after the push, so the reminder fragment is already
            // pushed when subscribers see the command complete.
            ViewModel.DisplayRewardCommand.OnCompleted();
        }

        DataTemplate CreateRewardOverviewTemplate()
        {
            // The factory runs for each item the template renders, so every item gets its own view
            // tree and bindings.
            return new DataTemplate(() => CreateRewardOverviewView());
        }

        View CreateRewardOverviewView()
        {
            var titleLabel = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                FontSize = 16d,
                FontFamily = "QuicksandMedium",
                TextColor = Color.White
            };
            // Bindings are string paths resolved against the item's BindingContext, so each item
            // needs Title, Details, ViewDetailsCommand, PersonaItems and Footnote.
            titleLabel.SetBinding(Label.TextProperty, "Title");

            var viewDetailsLabel = new Label
            {
                Text = "View details",
                TextColor = new Color(0.2078431397676468, 0.5372549295425415, 0.9764705896377563, 1d),
                FontSize = 12d,
                VerticalOptions = LayoutOptions.Center,
                FontFamily = "QuicksandMedium"
            };
            var viewDetailsTap = new TapGestureRecognizer();
            // Only a tap on this label runs the bound command, and it passes no command parameter.
            viewDetailsTap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewDetailsCommand");
            viewDetailsLabel.GestureRecognizers.Add(viewDetailsTap);

            var headerLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };
            headerLayout.Children.Add(titleLabel);
            headerLayout.Children.Add(viewDetailsLabel);

            var detailsLabel = new Label
            {
                FontSize = 12d,
                FontFamily = "QuicksandMedium",
                TextColor = Color.White
            };
            detailsLabel.SetBinding(Label.TextProperty, "Details");

            var horizontalLine = new BoxView
            {
                Style = (Style)FindStaticResource("horizontalLineStyle")
            };

            // Items scroll horizontally inside a fixed 150 height, and each one is rendered by the
            // template selector looked up from resources.
            var personaItemsView = new CollectionView
            {
                HeightRequest = 150d,
                SelectionMode = SelectionMode.None,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never,
                ItemTemplate = (DataTemplate)FindStaticResource("rewardsDataTemplateSelector"),
                ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal)
            };
            personaItemsView.SetBinding(ItemsView.ItemsSourceProperty, "PersonaItems");

            var footnoteLabel = new Label
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // FormattedText is bound here rather than Text, so Footnote is expected to supply a
            // FormattedString.
            footnoteLabel.SetBinding(Label.FormattedTextProperty, "Footnote");

            var footnoteFrame = new Frame
            {
                BackgroundColor = (Color)FindStaticResource("DarkBlue"),
                CornerRadius = 5f,
                HasShadow = false,
                Padding = new Thickness(10d, 5d, 10d, 5d),
                HorizontalOptions = LayoutOptions.Center,
                Content = footnoteLabel
            };

            var contentLayout = new StackLayout
            {
                Spacing = 16d
            };
            contentLayout.Children.Add(headerLayout);
            contentLayout.Children.Add(detailsLabel);
            contentLayout.Children.Add(horizontalLine);
            contentLayout.Children.Add(personaItemsView);
            contentLayout.Children.Add(footnoteFrame);

            // The margin leaves 13.5 on each side and 16 below, which spaces stacked cards apart.
            var cardFrame = new Frame
            {
                BackgroundColor = (Color)FindStaticResource("MediumPurple"),
                CornerRadius = 6.5f,
                HasShadow = false,
                Margin = new Thickness(13.5, 0d, 13.5, 16d),
                Padding = new Thickness(16d),
                Content = contentLayout
            };

            var grid = new Grid();
            grid.Children.Add(cardFrame);
            return grid;
        }

        object FindStaticResource(string key)
        {
            // TryGetValue returns false for a missing key instead of throwing, so a lookup miss
            // falls through to the application dictionary.
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value;

            // If the key is missing here too, the indexer throws KeyNotFoundException and building
            // the card fails.
            return Application.Current.Resources[key];
        }
    }
}
