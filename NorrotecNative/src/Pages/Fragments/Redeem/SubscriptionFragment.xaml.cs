/*
 * Keeps the view's binding context as a RedeemCardItem and exposes a lazily created command that
 * passes taps back to that item's OnRewardTapped. Both steps run inside the base ExecuteMethod,
 * given the calling method's name.
 */
using Norrotec.Native.Controls.Cards;
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SubscriptionFragment : BaseContentView
    {
        public SubscriptionFragment() : base(nameof(SubscriptionFragment))
        {
            InitializeComponent();
        }

        public RedeemCardItem RedeemCardItem { get; set; }

        protected override void OnBindingContextChanged()
        {
            ExecuteMethod(System.Reflection.MethodBase.GetCurrentMethod().Name, () =>
            {
                base.OnBindingContextChanged();
                // Any other context type yields null here, so RedeemReward then does nothing.
                RedeemCardItem = BindingContext as RedeemCardItem;
            });
        }

        private Command _redeemRewardCommand;

        /// <summary>
        /// Built on first read, then the same instance is returned.
        /// </summary>
        public Command RedeemRewardCommand =>
            _redeemRewardCommand ?? (_redeemRewardCommand = new Command(RedeemReward));

        public void RedeemReward()
        {
            ExecuteMethod(System.Reflection.MethodBase.GetCurrentMethod().Name, () =>
            {
                RedeemCardItem?.OnRewardTapped(RedeemCardItem);
            });
        }
    }
}
