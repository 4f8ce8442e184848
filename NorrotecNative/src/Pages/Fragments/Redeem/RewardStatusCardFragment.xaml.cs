/*
 * Shows a reward-status card whose data is the RedeemFragmentItem taken from its binding context.
 * A tap runs the command, which passes that item to the item's own OnRewardStatusTapped callback.
 * Binding-context changes are applied on the main thread.
 */
using Norrotec.Native.Elements;
using Norrotec.Native.Models.UI;

namespace Norrotec.Native.Pages.Fragments.Redeem
{
    public partial class RewardStatusCardFragment : BaseContentView
    {
        public RewardStatusCardFragment() : base("RewardStatusCardFragment")
        {
            InitializeComponent();
        }

        public RedeemFragmentItem RedeemFragmentItem { get; set; }

        protected override void OnBindingContextChanged()
        {
            ExecuteMethodOnMainThread(nameof(OnBindingContextChanged), () =>
            {
                base.OnBindingContextChanged();
                // A binding context of any other type leaves this property null.
                RedeemFragmentItem = BindingContext as RedeemFragmentItem;
            });
        }

        Xamarin.Forms.Command _tappedCommand;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public Xamarin.Forms.Command TappedCommand => _tappedCommand ?? (_tappedCommand = new Xamarin.Forms.Command(Tapped));

        public void Tapped()
        {
            ExecuteMethod(nameof(Tapped),
                          () =>
            {
                // Does nothing when no callback is set.
                RedeemFragmentItem.OnRewardStatusTapped?.Invoke(RedeemFragmentItem);
            });
        }
    }
}
