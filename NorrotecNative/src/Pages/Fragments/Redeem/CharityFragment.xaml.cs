/*
 * Shows a redeem card bound to a RedeemCardItem and sends reward taps back to that item through
 * RedeemRewardCommand.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CharityFragment : BaseContentView
    {
        public CharityFragment() : base(nameof(CharityFragment))
        {
            InitializeComponent();

        }

        public RedeemCardItem RedeemCardItem { get; set; }

        protected override void OnBindingContextChanged()
        {
            ExecuteMethod(nameof(OnBindingContextChanged), () =>
            {
                base.OnBindingContextChanged();
                // The as cast stores null when the binding context is another type, so
                // RedeemReward then does nothing.
                RedeemCardItem = BindingContext as RedeemCardItem;
            });
        }

        Command _redeemRewardCommand;
        public Command RedeemRewardCommand
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same Command.
                return _redeemRewardCommand ??
                  (_redeemRewardCommand = new Command(RedeemReward));
            }
        }

        public void RedeemReward() {

            ExecuteMethod(nameof(RedeemReward), () =>
            {
                if (RedeemCardItem != null)
                {
                    // The item is passed to its own tap handler.
                    RedeemCardItem.OnRewardTapped(RedeemCardItem);
                }
            });
        }


    }
}
