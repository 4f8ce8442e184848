/*
 * Shows the friend referrals screen through a FriendReferralsViewModel and sizes its grid to fit
 * the content. It listens for the view model's "ReferralDataInitialized" message from construction
 * and from each appearing until it disappears, and recomputes the grid height from the empty view
 * or the referral count.
 */
using System;
using Norrotec.Native.Elements;
using Norrotec.Native.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Norrotec.Native.Pages.Referrals
{
    public partial class FriendReferralsPage : BaseContentPage
    {
        public FriendReferralsViewModel ViewModel { get; private set; }

        public FriendReferralsPage() : base(nameof(FriendReferralsPage))
        {
            InitializeComponent();

            ViewModel = new FriendReferralsViewModel(Navigation);

            BindingContext = ViewModel;

            InitializeLayoutEventListeners();
        }

        protected override void OnAppearing()
        {
            ExecuteMethod(nameof(OnAppearing), () =>
            {
                base.OnAppearing();

                InitializeLayoutEventListeners();

                ViewModel.OnAppear();
            });
        }

        protected override void OnDisappearing()
        {
            ExecuteMethod(nameof(OnDisappearing), () =>
            {
                base.OnDisappearing();

                ViewModel.OnDisappear();

                // The subscription is made again in OnAppearing, so the page gets size updates
                // once it appears again.
                MessagingCenter.Unsubscribe<FriendReferralsViewModel>(this, "ReferralDataInitialized");
            });
        }

        private void InitializeLayoutEventListeners()
        {
            ExecuteMethod(nameof(InitializeLayoutEventListeners), () =>
            {
                // This runs from both the constructor and OnAppearing. Removing any earlier
                // subscription first keeps a second Subscribe from adding a duplicate handler.
                MessagingCenter.Unsubscribe<FriendReferralsViewModel>(this, "ReferralDataInitialized");

                MessagingCenter.Subscribe<FriendReferralsViewModel>(this, "ReferralDataInitialized", (sender) =>
                {
                    ViewModel_DataInitialized();
                });
            });
        }

        private void ViewModel_DataInitialized()
        {
            ExecuteMethod(nameof(ViewModel_DataInitialized), () =>
            {
                // With the list shown, 3 items and zero margins give 28 + 67 * 3 = 229. If the
                // list is null, the nullable sum becomes null and ?? 0 also drops the header
                // height.
                if (ViewModel.IsEmptyStateVisible)
                {
                    grid.HeightRequest = emptyView.HeightRequest + emptyView.Margin.Top + emptyView.Margin.Bottom + grid.Margin.Top + grid.Margin.Bottom;
                }
                else
                {
                    //https://stackoverflow.com/questions/39731110/how-can-i-get-a-collectionview-to-set-its-height-based-on-the-items-it-contains
                    grid.HeightRequest = (((28 /* height of tableheader*/) + tableHeader.Margin.Top + tableHeader.Margin.Bottom + (67 /*height of one item*/ * (ViewModel.ReferralInfoList?.Count))) ?? 0)
                        + collectionView.Margin.Top + collectionView.Margin.Bottom + grid.Margin.Top + grid.Margin.Bottom;
                }
                // This asks for a new layout pass so the changed HeightRequest takes effect.
                grid.ForceLayout();
                grid.ResolveLayoutChanges();
            });
        }
    }
}
