/*
 * Drives the refer-a-friend screen. It loads the member's own referrals into a bindable list,
 * fills in per-referral point details and a points total in the background, and runs the invite
 * and link buttons. When the page appears, the referral list is replaced first and the visibility
 * flags are set in a finally block. A background task then queries each referral's points
 * concurrently and writes the details onto the matching list entries. Inviting looks up the
 * member's referral code, hands link generation to a platform helper and waits for a success or
 * error message through MessagingCenter. A loading popup stays up from the tap until one of those
 * outcomes, or a failure, removes it.
 */
using Plugin.GoogleAnalytics;
using Rg.Plugins.Popup.Services;
using Norrotec.Native.App;
using Norrotec.Native.Core;
using Norrotec.Native.Modals;
using Norrotec.Native.Models.UI;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using MemberReferralInfo = Norrotec.Native.Models.UI.MemberReferralInfo;
using MemberReferralPointInfo = Norrotec.Native.Models.UI.MemberReferralPointInfo;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// View model containing the necessary data to bind and present the FriendReferrals view.
    /// </summary>
    public class FriendReferralsViewModel : BaseViewModel
    {
        private string _profilePictureSource;
        private string _totalPoints;
        private ObservableCollection<MemberReferralInfo> _referralInfoList;
        private bool _isTableVisible;
        private bool _isEmptyStateVisible;
        private Command _navigateBackCommand;
        private Command _inviteFriendsCommand;
        private Command _referralsLearnMoreCommand;
        private Command _onRulesTappedCommand;

        public FriendReferralsViewModel(INavigation navigation) : base(nameof(FriendReferralsViewModel), navigation, string.Empty) { }

        #region Text Properties
        public string PageTitle => API.Localize(I18NToken.Referrals_Page_Title, defaultValue: "Refer a friend");
        public string Text_InviteFriends => API.Localize(I18NToken.Referrals_InviteFriendsFrame_ButtonText, defaultValue: "Invite friends");
        public string Text_FrameP1 => API.Localize(I18NToken.Referrals_InviteFriendsFrame_P1, defaultValue: "Get rewards for inviting friends & family to join Obvetix!");
        public string Text_FrameP2 => API.Localize(I18NToken.Referrals_InviteFriendsFrame_P2, defaultValue: "They get 100 points when they sign up and you get 100 points when they claim their first reward!");
        public string Text_FrameRules => API.Localize(I18NToken.Referrals_InviteFriendsFrame_RulesText, defaultValue: "For details on this program, please see our ");
        public string Text_Rules => API.Localize(I18NToken.Referrals_InviteFriendsFrame_Rules, defaultValue: "rules");

        public string Text_Referrals_Track_Title => API.Localize(I18NToken.Referrals_Track_Title, defaultValue: "Track your referrals");
        public string Text_Referrals_Track_Body1 => API.Localize(I18NToken.Referrals_Track_Body1, defaultValue: "Points awarded from completed referrals will appear in your points activity within 7 days.");
        public string Text_Referrals_Track_LearnMore => API.Localize(I18NToken.Referrals_Track_LearnMore_Text, defaultValue: "Learn more");
        public string Text_Referrals_Track_TotalPoints_Body2 => API.Localize(I18NToken.Referrals_Track_TotalPoints_Body2, defaultValue: "Total points gained from your referrals");
        public string Joined => API.Localize(I18NToken.Referrals_TrackTable_Joined, defaultValue: "Joined");
        public string TableColumn1 => API.Localize(I18NToken.Referrals_TrackTable_Name_Text, defaultValue: "Name");
        public string TableColumn2 => API.Localize(I18NToken.Referrals_TrackTable_Status_Text, defaultValue: "Status");
        public string TableColumn3 => API.Localize(I18NToken.Referrals_TrackTable_Points, defaultValue: "Points");
        public string ShareError => API.Localize(I18NToken.Referrals_Share_Error, defaultValue: "Sharing was unsuccessful. please check your network connection or try again later.");

        public string Text_NoReferrals => API.Localize(I18NToken.Referrals_No_Referrals, defaultValue: "You have no referrals yet.");
        public string Text_PeriodSymbol => API.Localize(I18NToken.PeriodSymbol, ".");

        #endregion // end Text Properties

        #region Properties

        public string ProfilePictureSource { get => _profilePictureSource; set => SetProperty(ref _profilePictureSource, value); }

        /// <summary>
        /// Text already formatted for display, such as "850" or "1.23K". It is filled by
        /// GetReferralDetailsParallel only after all the per-referral lookups finish.
        /// </summary>
        public string TotalPoints { get => _totalPoints; set => SetProperty(ref _totalPoints, value); }

        /// <summary>
        /// Replaced as a whole on each appearance rather than edited in place. The background
        /// detail load then changes the entries this collection holds.
        /// </summary>
        public ObservableCollection<MemberReferralInfo> ReferralInfoList { get => _referralInfoList; set => SetProperty(ref _referralInfoList, value); }

        public bool IsTableVisible { get => _isTableVisible; set => SetProperty(ref _isTableVisible, value); }

        /// <summary>
        /// Set as the opposite of IsTableVisible once loading ends. While the load is running it is
        /// forced to false, so the empty state does not show before results exist.
        /// </summary>
        public bool IsEmptyStateVisible { get => _isEmptyStateVisible; set => SetProperty(ref _isEmptyStateVisible, value); }
        #endregion // end properties

        #region Commands

        public Command NavigateBackCommand
        {
            get
            {
                // Created on first read and cached, as the other commands are.
                return _navigateBackCommand ?? (_navigateBackCommand = new Command(async () => await NavigateBack()));
            }
        }

        public Task NavigateBack()
        {
            return ExecuteMethodAsync(nameof(NavigateBack), () => Navigation.PopAsync());
        }

        public Command InviteFriendsCommand
        {
            get
            {
                return _inviteFriendsCommand ?? (_inviteFriendsCommand = new Command(async () => await InviteFriendsAsync()));
            }
        }

        /// <summary>
        /// Shares a referral link built from the member's code. The generated link arrives as a
        /// MessagingCenter message from the application object rather than as a return value, so
        /// sharing happens in the message handlers and not in this method.
        /// </summary>
        private Task InviteFriendsAsync()
        {
            return this.ExecuteMethodAsync(nameof(InviteFriendsAsync), async () =>
            {
                API.SegmentAnalytics.TrackShareReferralTapped();

                try
                {
                    // The loading popup goes up before any awaited work. Each outcome below pops
                    // it: the empty-code branch, the catch block, or whichever of the two message
                    // handlers fires.
                    await PopupNavigation.Instance.PushAsync(new LoadingPopup(""), true);

                    var userReferrerCode = await GetReferralToken();

                    if(!string.IsNullOrWhiteSpace(userReferrerCode))
                    {
                        // Clears any handlers left from an earlier tap whose message never
                        // arrived. This keeps a repeated tap from stacking a second pair of
                        // handlers that would pop and share again.
                        UnsubscribeMessagingEvents();

                        MessagingCenter.Subscribe<INorrotecApplication>(this, "ReferralLinkGenerationError", sender =>
                        {
                            // Switches to the UI thread because popups and the share sheet are UI
                            // calls, and MessagingCenter runs handlers on whatever thread sends
                            // the message.
                            Device.InvokeOnMainThreadAsync(async () =>
                            {
                                await PopupNavigation.Instance.PopAsync(true);

                                // Removes both handlers, so only the first outcome to arrive is
                                // acted on.
                                UnsubscribeMessagingEvents();

                                await ShowErrorMessage();
                            });
                        });

                        MessagingCenter.Subscribe<INorrotecApplication, string>(this, "ReferralLinkGenerationSuccess", (sender, url) =>
                        {
                            Device.InvokeOnMainThreadAsync(async () =>
                            {
                                await PopupNavigation.Instance.PopAsync(true);

                                UnsubscribeMessagingEvents();

                                var title = API.Localize(I18NToken.Referrals_Share_Title, "You're gonna like this! Sign up for Obvetix for bonus points!");
                                var text = API.Localize(I18NToken.Referrals_Share_Text, "Hi! I think you’ll like Obvetix. Earn rewards for taking surveys. Use this link for extra points! 💰");

                                // The generated URL is shared with the localized title, and the
                                // same title is reused as the subject line.
                                var request = new ShareTextRequest
                                {
                                    Uri = url,
                                    Title = title,
                                    Text = text,
                                    Subject = title
                                };

                                await Share.RequestAsync(request);
                            });
                        });

                        // The subscriptions must exist before this call, because the result is
                        // expected through the two messages subscribed above.
                        DependencyService.Get<IReferralHelper>()?.GenerateReferralLinkAndNotify(userReferrerCode);
                    }
                    else
                    {
                        // A failed lookup or the lack of an enabled invite program gives an empty
                        // code. The loader is closed and the generic alert is shown instead of a
                        // share sheet.
                        await PopupNavigation.Instance.PopAsync(true);
                        await ShowErrorMessage();
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the code lookup, the subscriptions or the helper call
                    // closes the loader and shows the generic alert before the error is logged.
                    await PopupNavigation.Instance.PopAsync(true);
                    await ShowErrorMessage();
                    LogError(e, nameof(InviteFriendsAsync));
                }
            });
        }

        public Command ReferralsLearnMoreCommand
        {
            get
            {
                return _referralsLearnMoreCommand ?? (_referralsLearnMoreCommand = new Command(async () => await ReferralsLearnMoreAsync()));
            }
        }

        private Task ReferralsLearnMoreAsync()
        {
            return ExecuteMethodAsync(nameof(ReferralsLearnMoreAsync), () => Browser.OpenAsync(AppAssumptions.URL_SUPPORT_REFERRALS));
        }

        public Command OnRulesTappedCommand
        {
            get
            {
                return _onRulesTappedCommand ?? (_onRulesTappedCommand = new Command(async () => await OnRulesTappedAsync()));
            }
        }

        private Task OnRulesTappedAsync()
        {
            return ExecuteMethodAsync(nameof(OnRulesTappedAsync), () => Browser.OpenAsync(AppAssumptions.URL_REFERRAL_PROGRAM_TERMS));
        }

        #endregion // end commands

        /// <summary>
        /// Not awaited because OnAppear returns void. The load runs in the background, so the page
        /// can render before the data arrives.
        /// </summary>
        public override void OnAppear()
        {
            ExecuteMethodAsync(nameof(OnAppear), async () =>
            {
                base.OnAppear();

                API.SegmentAnalytics.ScreenView("Refer a Friend");

                try
                {
                    IsEmptyStateVisible = false;

                    // A failed call leaves tempList empty, which ends in the empty state rather
                    // than an error.
                    var getReferralInfoForSelfResult = await API.Application.ExecuteSDK(sdk => sdk.MemberReferral.GetForSelfAsync());

                    var tempList = new List<MemberReferralInfo>();

                    if (getReferralInfoForSelfResult.IsSuccess())
                    {
                        foreach (var result in getReferralInfoForSelfResult.items)
                        {
                            var res = new MemberReferralInfo
                            {
                                MemberReferralId = result.member_referral_id,
                                IncentiveProgramUserId = result.incentive_program_user_id,
                                IncentiveProgramInvitationId = result?.incentive_program_invitation_id,
                                UserIdReferee = result.user_id_referee,
                                FirstName = result.first_name,
                                LastName = result.last_name,
                                Email = result.email,
                                UserId = result.user_id,
                            };

                            tempList.Add(res);
                        }
                    }

                    var dateFormat = API.Localize(I18NToken.Referrals_TrackTable_JoinedDateFormat, "{0:MM/dd/yyyy}");

                    // Assigned before the detail load starts, because GetReferralDetailsParallel
                    // finds the entries it updates by looking up their id in ReferralInfoList.
                    ReferralInfoList = new ObservableCollection<MemberReferralInfo>(tempList);

                    // Not awaited, so the rows can show names first while status, points and date
                    // fill in as each lookup returns. The points total appears only after every
                    // lookup finishes.
                    CoreUtility.FireAndForgetTask(() => GetReferralDetailsParallel(tempList));
                }
                finally
                {
                    // Placed in finally so the flags and the notification happen even if the load
                    // throws. If ReferralInfoList is still null, the null-conditional comparison
                    // is false and the empty state shows.
                    IsTableVisible = ReferralInfoList?.Count > 0;
                    IsEmptyStateVisible = !IsTableVisible;

                    // Tells any listener that the list and the visibility flags have been set for
                    // this appearance.
                    MessagingCenter.Send(this, "ReferralDataInitialized");
                }
            });
        }

        private Task ShowErrorMessage()
        {
            return ExecuteMethodAsync(nameof(ShowErrorMessage), async () =>
            {
                var vm = new GenericErrorAlertViewModel(Navigation);
                var popup = new GenericAlertPopup(vm);
                await PopupNavigation.Instance.PushAsync(popup, true);
            });
        }

        private void UnsubscribeMessagingEvents()
        {
            ExecuteMethod(nameof(UnsubscribeMessagingEvents), () =>
            {
                MessagingCenter.Unsubscribe<INorrotecApplication, string>(this, "ReferralLinkGenerationSuccess");
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "ReferralLinkGenerationError");
            });
        }

        /// <summary>
        /// Returns the referral code of the first enabled member-invite incentive program. It
        /// returns an empty string when the call fails or no program is enabled, and
        /// InviteFriendsAsync treats empty or whitespace as failure.
        /// </summary>
        protected Task<string> GetReferralToken()
        {
            return ExecuteFunctionAsync(nameof(GetReferralToken), async () =>
            {
                //get available programs
                var getConfigured = await API.Application.ExecuteSDK(sdkClient => sdkClient.IncentiveProgram.GetAvailableAsync(incentive_program_kind: IncentiveProgramKind.member_invite));

                if (getConfigured.IsSuccess())
                {
                    var incentive = getConfigured.items.FirstOrDefault(x => x.enabled);

                    if (incentive != null)
                    {
                        return incentive.program_user.code;
                    }

                    return string.Empty;
                }

                return string.Empty;
            });
        }

        /// <summary>
        /// Requests point records for all referrals at once through Task.WhenAll, so the total wait
        /// is roughly that of the slowest single request rather than the sum of all of them.
        /// </summary>
        private Task GetReferralDetailsParallel(List<MemberReferralInfo> inputReferralInfos)
        {
            return ExecuteMethodAsync(nameof(GetReferralDetailsParallel), async () =>
            {
                var dateFormat = API.Localize(I18NToken.Referrals_TrackTable_JoinedDateFormat, "{0:MM/dd/yyyy}");

                // A ConcurrentBag is used because the lambdas below can resume on different
                // threads and add their points at the same time.
                var pointsBag = new ConcurrentBag<int>();

                // Get Referral Points details
                await Task.WhenAll(inputReferralInfos.Select(async referral =>
                {
                    var getReferralPointsResult = await API.Application.ExecuteSDK(sdk => sdk.MemberReferralPoint.GetForSelfAsync(referral.MemberReferralId));

                    if (getReferralPointsResult.IsSuccess())
                    {
                        // We will take the first instance of MemberReferralPoint, but there may be multiple in the case of friend invitation (one reward for referrer, another for referee)
                        var pointInfo = getReferralPointsResult.items.FirstOrDefault();

                        // A referral with no point record gets no details and adds nothing to the
                        // total.
                        if (pointInfo == null)
                        {
                            return;
                        }

                        var detailObject = new MemberReferralPointInfo
                        {
                            Points = pointInfo.points,
                            RewardedDate = pointInfo.rewarded_utc,
                            FormattedRewardedDate = string.Format(dateFormat, pointInfo.rewarded_utc),
                            ReferralApprovalStatus = pointInfo.referral_approval_status
                        };

                        // Statuses other than these five leave ApprovalStatusText unset.
                        switch (detailObject.ReferralApprovalStatus)
                        {
                            case ReferralApprovalStatus.waiting:
                                detailObject.ApprovalStatusText = API.Localize(I18NToken.Referrals_ApprovalStatus_Waiting, "Waiting");
                                break;

                            case ReferralApprovalStatus.pending_approval:
                                detailObject.ApprovalStatusText = API.Localize(I18NToken.Referrals_ApprovalStatus_PendingApproval, "Pending Approval");
                                break;

                            case ReferralApprovalStatus.hold:
                                detailObject.ApprovalStatusText = API.Localize(I18NToken.Referrals_ApprovalStatus_Hold, "Hold");
                                break;

                            case ReferralApprovalStatus.approved:
                                detailObject.ApprovalStatusText = API.Localize(I18NToken.Referrals_ApprovalStatus_Approved, "Approved");
                                break;

                            case ReferralApprovalStatus.rejected:
                                detailObject.ApprovalStatusText = API.Localize(I18NToken.Referrals_ApprovalStatus_Rejected, "Rejected");
                                break;
                        }

                        // Only referrals whose lookup succeeded and returned a record count toward
                        // the total.
                        pointsBag.Add(pointInfo.points);

                        // The entry is looked up by id in the current ReferralInfoList rather than
                        // written through referral. If a later appearance has already replaced the
                        // list, ids that are missing from the new list are skipped.
                        var referralToUpdate = ReferralInfoList.FirstOrDefault(x => x.MemberReferralId == referral.MemberReferralId);

                        if (referralToUpdate != null)
                        {
                            referralToUpdate.DetailInfo = detailObject;
                        }
                    }
                }));

                var points = pointsBag.ToList().Sum(x => x);

                // Totals above 1000 are shown in thousands. For example, 1234 becomes 1.234 and
                // rounds to "1.23K", while 1225 becomes 1.225 and rounds to even, giving "1.22K".
                // A total of exactly 1000 is not above the threshold and shows as "1000".
                if (points > 1000)
                {
                    var totalPoints = Math.Round((decimal)points / 1000, 2, MidpointRounding.ToEven);

                    // decimal.ToString uses the current culture, so the decimal separator follows
                    // the device's locale.
                    TotalPoints = totalPoints.ToString() + "K";
                }
                else
                {
                    TotalPoints = points.ToString();
                }
            });
        }
    }
}
