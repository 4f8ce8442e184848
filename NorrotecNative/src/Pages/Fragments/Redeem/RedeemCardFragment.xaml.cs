/*
 * Shows a reward card bound to a RedeemCardItem, and hands that item to its own OnRewardTapped
 * callback when the card's command runs. Both handlers run their bodies through ExecuteMethod
 * under their own method names.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RedeemCardFragment : BaseContentView
    {
        Command _redeemRewardCommand;

        public RedeemCardFragment() : base("RedeemCardFragment")
        {
            InitializeComponent();
        }

        public RedeemCardItem RedeemCardItem { get; set; }

        protected override void OnBindingContextChanged()
        {
            ExecuteMethod(nameof(OnBindingContextChanged), () =>
            {
                base.OnBindingContextChanged();
                // A binding context of any other type leaves this null, so RedeemReward then does
                // nothing.
                RedeemCardItem = BindingContext as RedeemCardItem;
            });
        }

        /// <summary>
        /// The command is built on first read and reused afterwards, so every binding gets the same
        /// instance.
        /// </summary>
        public Command RedeemRewardCommand => _redeemRewardCommand ?? (_redeemRewardCommand = new Command(RedeemReward));

        public void RedeemReward()
        {
            ExecuteMethod(nameof(RedeemReward), () =>
            {
                
                    // Taps before a RedeemCardItem is bound are ignored.
                    if (RedeemCardItem != null)
                    {
                        RedeemCardItem.OnRewardTapped(RedeemCardItem);
                    }
               
            });
        }
    }
}
