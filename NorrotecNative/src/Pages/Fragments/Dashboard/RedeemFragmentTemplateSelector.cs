/*
 * Picks a DataTemplate for each list item through two Xamarin.Forms selectors.
 * RedeemTemplateSelector reads the Kind of a RedeemFragmentItem and returns one of its twelve
 * template properties. RewardsDataItemTemplateSelector chooses between two templates by the item's
 * runtime type. The template properties must be set before selection runs, and each selection is
 * wrapped in CoreUtility.ExecuteFunction under a label naming the selector and method.
 */
using Norrotec.Native.Core;
using Norrotec.Native.Models.UI;
using Norrotec.Native.Models.UI.Persona;
using Xamarin.Forms;

namespace Norrotec.Native.Pages.Fragments.Dashboard
{
    /// <summary>
    /// Each listed RedeemFragmentKind maps to its own template. The overview, taps, refer_friend
    /// and achievements kinds use the Reward-prefixed properties, not unprefixed ones.
    /// </summary>
    public class RedeemTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each template is returned as set, so a property left unset makes its kind select null.
        /// </summary>
        public DataTemplate LearnCardItemTemplate { get; set; }
        public DataTemplate GiftCardItemTemplate { get; set; }
        public DataTemplate SubscriptionItemTemplate { get; set; }
        public DataTemplate CharityItemTemplate { get; set; }
        public DataTemplate DisclaimerItemTemplate { get; set; }
        public DataTemplate RewardStatusItemTemplate { get; set; }
        public DataTemplate RewardOverviewItemTemplate { get; set; }
        public DataTemplate RewardReferFriendItemTemplate { get; set; }
        public DataTemplate RewardTapDataItemTemplate { get; set; }
        public DataTemplate RewardAchievementsTemplate { get; set; }
        public DataTemplate RewardGiftCardItemTemplate { get; set; }
        public DataTemplate RewardDisclaimerItemTemplate { get; set; }

        /// <summary>
        /// The item must be a RedeemFragmentItem: any other type makes the cast throw, and a null
        /// item fails when Kind is read.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            // The label, here "RedeemTemplateSelector.OnSelectTemplate", is built with nameof so
            // it follows renames; the last two arguments passed are null and false.
            return CoreUtility.ExecuteFunction(nameof(RedeemTemplateSelector) + "." + nameof(OnSelectTemplate), () =>
            {
                switch (((RedeemFragmentItem)item).Kind)
                {
                    case RedeemFragmentKind.learn:
                        return LearnCardItemTemplate;
                    case RedeemFragmentKind.giftcard:
                        return GiftCardItemTemplate;
                    case RedeemFragmentKind.subscription:
                        return SubscriptionItemTemplate;
                    case RedeemFragmentKind.charity:
                        return CharityItemTemplate;
                    case RedeemFragmentKind.disclaimer:
                        return DisclaimerItemTemplate;
                    case RedeemFragmentKind.reward_status:
                        return RewardStatusItemTemplate;
                    case RedeemFragmentKind.overview:
                        return RewardOverviewItemTemplate;
                    case RedeemFragmentKind.taps:
                        return RewardTapDataItemTemplate;
                    case RedeemFragmentKind.gift_card_overview:
                        return RewardGiftCardItemTemplate;
                    case RedeemFragmentKind.refer_friend:
                        return RewardReferFriendItemTemplate;
                    case RedeemFragmentKind.achievements:
                        return RewardAchievementsTemplate;
                    case RedeemFragmentKind.rewards_overview_disclaimer:
                        return RewardDisclaimerItemTemplate;
                    // A kind without its own case falls back to the gift card template.
                    default:
                        return GiftCardItemTemplate;
                }
            }, null, false);
        }
    }

    /// <summary>
    /// Chooses by the item's runtime type alone, with no Kind value involved.
    /// </summary>
    public class RewardsDataItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TapsRewardItemTemplate { get; set; }
        public DataTemplate BadgeRewardItemTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return CoreUtility.ExecuteFunction(nameof(RewardsDataItemTemplateSelector) + "." + nameof(OnSelectTemplate), () =>
            {
                // Only a PersonaBadgeRewardDataItem or a subclass of it gets the badge template;
                // every other item, null included, gets the taps template.
                return (item is PersonaBadgeRewardDataItem) ? BadgeRewardItemTemplate : TapsRewardItemTemplate;
            }, null, false);
        }
    }
}
