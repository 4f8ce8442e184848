/*
 * Caches the view's binding context as a redeem card item and exposes one lazily created command
 * that forwards a tap to that item's reward callback.
 */
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RedeemSmallCardFragment:Norrotec.Native.Elements.BaseContentView
    {
        public RedeemSmallCardFragment():base(nameof(RedeemSmallCardFragment))
        {
            InitializeComponent();
        }

        public RedeemCardItem RedeemCardItem { get; set; }

        protected override void OnBindingContextChanged()
        {
            ExecuteMethod(nameof(OnBindingContextChanged), () =>
            {
                base.OnBindingContextChanged();

                // The "as" cast yields null when the binding context is not a RedeemCardItem, so
                // the property is cleared rather than left stale.
                RedeemCardItem = this.BindingContext as RedeemCardItem;
            });
        }

        Command _redeemRewardCommand;
        /// <summary>
        /// Built on first access and reused afterwards.
        /// </summary>
        public Command RedeemRewardCommand => _redeemRewardCommand ?? (_redeemRewardCommand = new Command(RedeemReward));

        public void RedeemReward()
        {
            ExecuteMethod(nameof(RedeemReward), () =>
            {
                // Skips tapping when no matching item is bound.
                if (RedeemCardItem != null)
                {
                    // The item is passed to its own callback.
                    RedeemCardItem.OnRewardTapped(RedeemCardItem);
                }
            });
        }
    }
}
