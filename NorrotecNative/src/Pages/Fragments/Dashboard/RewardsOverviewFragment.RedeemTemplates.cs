/*
 * Builds DataTemplate factories: a learn card whose text, colors, emblem, commands and visibility
 * bind to paths under LearnCardItem on each item's binding context, plus plain ScrollFragment and
 * RewardStatusCardFragment templates.
 */
using Norrotec.Native.Pages.Fragments.Redeem;
using Norrotec.Native.Util;
using Xamarin.Forms;
using Xamarin.Essentials;
using Norrotec.Native.Controls.Cards;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    public partial class RewardsOverviewFragment : DashboardFragment
    {
        private BouncelessCollectionView redeemListView;

        private static DataTemplate CreateLearnCardTemplate()
        {
            // The lambda runs once per realized item, so every item gets its own LearnCard
            // instance.
            return new DataTemplate(() =>
            {
                var card = new LearnCard();
                card.SetBinding(LearnCard.CardH1Property, "LearnCardItem.LearnH1");
                card.SetBinding(LearnCard.CardBodyProperty, "LearnCardItem.LearnBody");
                card.SetBinding(LearnCard.ButtonTextProperty, "LearnCardItem.LearnButton");
                card.SetBinding(LearnCard.CardBackgroundColorProperty, "LearnCardItem.BackgroundColor");
                card.SetBinding(LearnCard.TapCommandProperty, "LearnCardItem.TapCommand");
                card.SetBinding(LearnCard.EmblemKindProperty, "LearnCardItem.EmblemKind");
                card.SetBinding(LearnCard.CloseCommandProperty, "LearnCardItem.CloseCardCommand");
                // When IsCardVisible is false the card is hidden while the item itself stays in
                // the source.
                card.SetBinding(VisualElement.IsVisibleProperty, "LearnCardItem.IsCardVisible");
                // Insets the card 16 units left and right, with no vertical margin.
                card.Margin = new Thickness(16, 0, 16, 0);
                return card;
            });
        }

        private static DataTemplate CreateScrollTemplate()
        {
            // No bindings are set, so the fragment works only from the binding context the item
            // gives it.
            return new DataTemplate(() => new ScrollFragment());
        }

        private static DataTemplate CreateRewardStatusCardTemplate()
        {
            return new DataTemplate(() => new RewardStatusCardFragment());
        }
    }
}
