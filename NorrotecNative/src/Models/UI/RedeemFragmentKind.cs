/*
 * Redeem fragment kinds, twelve members from learn at 0 to rewards_overview_disclaimer at 11.
 */
namespace Norrotec.Native.Models.UI
{
    public enum RedeemFragmentKind
    {
        learn,
        giftcard,
        subscription,
        charity,
        disclaimer,
        reward_status,
        overview,
        taps,
        gift_card_overview,
        refer_friend,
        achievements,
        rewards_overview_disclaimer
    }
}
