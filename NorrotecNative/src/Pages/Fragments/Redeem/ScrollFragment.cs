/*
 * Backs a redeem view fragment: it supplies localized texts for bindings, caches its binding
 * context as a RedeemFragmentItem, and exposes a lazily created command. When that command runs,
 * it forwards a see-all tap to the item's OnSeeAllTapped callback with the reward category that
 * matches the item's kind.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using Norrotec.Native.Models;
using Norrotec.Native.Elements;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    public partial class ScrollFragment : BaseContentView
    {
        private Command _seeAllTappedCommand;

        /// <summary>
        /// Each text passes a token together with an English default string to API.Localize.
        /// </summary>
        public string Text_RedeemEmptyTitle { get => API.Localize(I18NToken.Redeem_Empty_Title, "Oh no, this isn't available right now."); }
        public string Text_RedeemEmptyDescription { get => API.Localize(I18NToken.Redeem_Empty_Description, "New cards will be added here as they become available."); }

        public RedeemFragmentItem RedeemFragmentItem { get; set; }

        protected override void OnBindingContextChanged()
        {
            ExecuteMethodOnMainThread(
                nameof(OnBindingContextChanged),
                () =>
                {
                    base.OnBindingContextChanged();

                    // The as cast leaves RedeemFragmentItem null when the binding context is not a
                    // RedeemFragmentItem.
                    RedeemFragmentItem = BindingContext as RedeemFragmentItem;
                },
                null
                );
        }

        /// <summary>
        /// The command is created on first access and cached in _seeAllTappedCommand, so every
        /// binding gets the same instance.
        /// </summary>
        public Command SeeAllTappedCommand => _seeAllTappedCommand ?? (_seeAllTappedCommand = new Command(SeeAllTapped));

        public void SeeAllTapped()
        {
            ExecuteMethod(
                nameof(SeeAllTapped),
                () =>
                {
                    // Maps the fragment kind to its RewardCategory, for example giftcard to
                    // gift_card; a kind with no case invokes nothing.
                    switch (RedeemFragmentItem.Kind)
                    {
                        case RedeemFragmentKind.giftcard:
                            RedeemFragmentItem.OnSeeAllTapped.Invoke(RewardCategory.gift_card);
                            break;
                        
                        case RedeemFragmentKind.subscription:
                            RedeemFragmentItem.OnSeeAllTapped.Invoke(RewardCategory.subscription);
                            break;
                        
                        case RedeemFragmentKind.charity:
                            RedeemFragmentItem.OnSeeAllTapped.Invoke(RewardCategory.charity);
                            break;
                    }
                }
            );
        }
    }
}
