/*
 * Reward-card view that keeps its binding context as a RedeemCardItem and exposes a command that
 * hands that item to its own OnRewardTapped handler.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    public partial class GiftFragment : BaseContentView
    {
        public GiftFragment() : base(nameof(GiftFragment))
        {
            InitializeComponent();
        }

        public Norrotec.Native.Models.UI.RedeemCardItem RedeemCardItem { get; set; }

        protected override void OnBindingContextChanged()
        {
            ExecuteMethod(nameof(OnBindingContextChanged), delegate
            {
                base.OnBindingContextChanged();

                // The as cast leaves RedeemCardItem null for any other context type, which
                // RedeemReward then treats as nothing to redeem.
                RedeemCardItem = BindingContext as Norrotec.Native.Models.UI.RedeemCardItem;

            });
        }

        private Xamarin.Forms.Command _redeemRewardCommand;

        /// <summary>
        /// Built on first read and cached, so every binding gets the same Command instance.
        /// </summary>
        public Xamarin.Forms.Command RedeemRewardCommand => _redeemRewardCommand ?? (_redeemRewardCommand = new Xamarin.Forms.Command(RedeemReward));

        public void RedeemReward()
        {
            ExecuteMethod(nameof(RedeemReward), delegate
            {
                if (!(RedeemCardItem is null))
                {
                    RedeemCardItem.OnRewardTapped(RedeemCardItem);
                }
            });
        }
    }
}
