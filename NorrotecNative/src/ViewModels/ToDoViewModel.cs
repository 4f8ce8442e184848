/*
 * Builds the list behind the "In Progress" tab and drives survey resumption from it. OnAppearInTab
 * fetches in-progress missions and assembles items: an optional get-verified tile chosen by
 * onboarding and verification status, then a header and one cell per mission. Opening a cell
 * pushes a resume page, and StartResumeSurvey loads the mission from the local database, fetches
 * its pending first action and routes to a preroll page or an action page picked by action kind.
 * Those pages call back into OnCompleteAction, OnCancelAction and OnEndPageComplete, which
 * advance, abandon or finish the mission. Most of these exits call OnAppearInTab again so the list
 * is rebuilt.
 */
#region Usings
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Norrotec.SDK.Models;
using Norrotec.SDK.Events;
using Norrotec.Native.Models.UI;
using Action = System.Action;
using Cell = Norrotec.Native.Models.UI.Cell;
using Mission = Norrotec.Native.Models.App.Mission;
using Norrotec.Native.Helpers;
using Norrotec.Native.Pages;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Pages.Survey;
using Norrotec.Native.Converters;
using Norrotec.Native.Pages.Actions;
using Norrotec.Native.Pages.Verify;
#endregion

namespace Norrotec.Native.ViewModels
{
    public class ToDoViewModel : BaseViewModel
    {
        #region Properties
        private bool _cellsInitilized;
        private Color _cellColor;
        private bool _isEmpty;
        ObservableCollection<ToDoItem> _toDoCells;
        private bool _isLoadingCells;
        private Command _getVerifiedCommand;
        private Command _thumbTappedCommand;

        /// <summary>
        /// DashboardVisual is used only to animate the completion message in OnEndPageComplete, and
        /// DashboardViewModel only to switch tabs after instant verification; both are assigned in
        /// the constructor after Initialize.
        /// </summary>
        public IDashboardVisual DashboardVisual { get; set; }
        public DashboardViewModel DashboardViewModel { get; set; }

        // Text Properties
        public string Text_Resume_Title => API.Localize(I18NToken.Resume_Header_Title, "In progress");
        /// <summary>
        /// Every text property calls API.Localize with a token and English text on each read, so
        /// nothing is cached here.
        /// </summary>
        public string Text_Resume_Body => API.Localize(I18NToken.Resume_Header_Body, "Complete these actions before they expire!");
        public string Text_Action_Completed => API.Localize(I18NToken.Resume_ToDo_ActionComplete, "Action completed");

        /// <summary>
        /// The three get-verified text groups are picked by verification status in OnAppearInTab:
        /// this plain group for the default case, the Pending group for approving and attempted,
        /// and the TryAgain group for the failed states.
        /// </summary>
        public string Text_GetVerified_Header => API.Localize(I18NToken.ToDo_GetVerified_Header, "Get verified");
        public string Text_GetVerified_SubHeader => API.Localize(I18NToken.ToDo_GetVerified_SubHeader, "You’re eligible to get verified, which will unlock more questions and help you earn more points.");
        public string Text_GetVerified_ButtonText_VerifyMe => API.Localize(I18NToken.ToDo_GetVerified_ButtonText_VerifyMe, "Verify me");

        public string Text_GetVerified_ButtonText_Pending => API.Localize(I18NToken.ToDo_GetVerified_ButtonText_Pending, "Pending");
        public string Text_GetVerified_ButtonText_PendingHeader => API.Localize(I18NToken.ToDo_GetVerified_PendingHeader, "Pending Verification");
        public string Text_GetVerified_ButtonText_PendingSubHeader => API.Localize(I18NToken.ToDo_GetVerified_PendingSubHeader, "Your classic verification process is pending, please wait 2-3 days before you are verified");

        public string Text_GetVerified_ButtonText_TryAgain => API.Localize(I18NToken.ToDo_GetVerified_ButtonText_TryAgain, "Try again");
        public string Text_GetVerified_ButtonText_TryAgainHeader => API.Localize(I18NToken.ToDo_GetVerified_TryAgainHeader, "We couldn't verify you");
        public string Text_GetVerified_ButtonText_TryAgainSubHeader => API.Localize(I18NToken.ToDo_GetVerified_TryAgainSubHeader, "You're eligible to get verified, which will unlock more questions and help you earn more points. Something didn't work last time.");

        public bool CellsInitilized
        {
            get { return _cellsInitilized; }
            set { SetProperty(ref _cellsInitilized, value); }
        }

        /// <summary>
        /// Set once in Initialize. It is copied into each mission cell and into the ActionColor of
        /// every route this class builds, except that OnCompleteAction carries over the incoming
        /// route's color.
        /// </summary>
        public Color CellColor
        {
            get { return _cellColor; }
            set { SetProperty(ref _cellColor, value); }
        }

        /// <summary>
        /// True only when the rebuilt list has neither a get-verified tile nor any in-progress
        /// mission.
        /// </summary>
        public bool IsEmpty
        {
            get { return _isEmpty; }
            set { SetProperty(ref _isEmpty, value); }
        }

        public ObservableCollection<ToDoItem> ToDoCells
        {
            get { return _toDoCells; }
            set { SetProperty(ref _toDoCells, value); }
        }

        public bool IsLoadingCells
        {
            get { return _isLoadingCells; }
            set { SetProperty(ref _isLoadingCells, value); }
        }

        public VerificationStatus PreviousVerificationStatus { get; set; }
        /// <summary>
        /// These read straight through to the current user on every get and keep no state of their
        /// own.
        /// </summary>
        public VerificationStatus VerificationStatus => API.Application.CurrentUser.verification_status;
        public OnboardingStatus OnboardingStatus => API.Application.CurrentUser.onboarding_status;
        public DateTime? LastRewardUtc => API.Application.CurrentUser.last_reward_utc;


        #endregion

        #region Commands

        /// <summary>
        /// The command is created on first access and then reused; its action awaits GetVerified.
        /// </summary>
        public Command GetVerifiedCommand => _getVerifiedCommand ?? (_getVerifiedCommand = new Command(async () => await GetVerified()));
        protected Task GetVerified()
        {
            return ExecuteMethodAsync(nameof(GetVerified), async () =>
            {
                // We need to listen for verification completed.
                MessagingCenter.Unsubscribe<INorrotecApplication>(this, "InstantVerificationCompleted");
                // Unsubscribing first means repeated taps leave at most one handler registered for
                // this instance, so OnInstantVerificationCompleted runs once per message rather
                // than once per tap.
                MessagingCenter.Subscribe<INorrotecApplication>(this, "InstantVerificationCompleted", OnInstantVerificationCompleted);

                // Start the page fresh.
                VerifyChoicePage page = new VerifyChoicePage();
                // A new VerifyChoicePage is pushed on every call; the subscription above is what
                // brings control back here when verification finishes.
                await Navigation.PushAsync(page);
            });
        }

        public Command ThumbTappedCommand => _thumbTappedCommand ?? (_thumbTappedCommand = new Command(async () => await ThumbTapped()));

        protected Task ThumbTapped()
        {
            return ExecuteMethodAsync(nameof(ThumbTapped), async () =>
            {
            });
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Initialize only sets CellColor, so it does not depend on DashboardVisual or
        /// DashboardViewModel, which are assigned after it.
        /// </summary>
        public ToDoViewModel(INavigation navigation, IDashboardVisual dashboardVisual, DashboardViewModel dashboardViewModel) : base("ToDoViewModel", navigation, "In Progress")
        {
            Initialize();

            DashboardVisual = dashboardVisual;
            DashboardViewModel = dashboardViewModel;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the whole list. IsLoadingCells stays true while missions are fetched. The
        /// method returns void, so callers such as CloseResumePage and OnCancelAction cannot await
        /// the rebuild and go on with their own navigation while it is still running.
        /// </summary>
        public void OnAppearInTab()
        {
            ExecuteBeginMethodOnUI(nameof(OnAppearInTab), async () =>
            {
                OnAppear();

                API.SegmentAnalytics.ScreenView("In Progress");

                IsLoadingCells = true;

                var inProgressMissionsSlim = 
                        await API.Application.MissionProtocol.FetchInProgressMissionsAsync(true);
                
                List<ToDoItem> todoItems = new List<ToDoItem>();
                // Verification status is read once here, so the condition and the switch below see
                // the same value even if the user object changes during the build.
                var verificationStatus = API.Application.CurrentUser.verification_status;
                
                // Add the get verified tile if it's needed and the user isn't verified
                if ( API.Application.CurrentUser.onboarding_status == OnboardingStatus.completed &&
                    verificationStatus != VerificationStatus.approved
                    )
                {
                    // For example, with onboarding completed and a status of denied, the tile gets
                    // the "Try again" texts and a tappable GetVerifiedCommand. With approving, it
                    // gets the "Pending" texts and a disabled button that has no command.
                    var getVerifiedItem = new ToDoItem();
                    getVerifiedItem.Kind = ToDoPageKind.GetVerified;

                    // approving and attempted show a disabled button with no command; the
                    // failed states and any other unverified status get a tappable button wired to
                    // GetVerifiedCommand.
                    switch (verificationStatus)
                    {
                        case VerificationStatus.approving:
                        case VerificationStatus.attempted:
                            getVerifiedItem.HeaderTitle = Text_GetVerified_ButtonText_PendingHeader;
                            getVerifiedItem.HeaderBody = Text_GetVerified_ButtonText_PendingSubHeader;
                            getVerifiedItem.ButtonText = Text_GetVerified_ButtonText_Pending;
                            getVerifiedItem.IsButtonEnabled = false;
                            break;
                        case VerificationStatus.denied:
                        case VerificationStatus.quarantined:
                        case VerificationStatus.error:
                        case VerificationStatus.duplicate:
                            getVerifiedItem.HeaderTitle = Text_GetVerified_ButtonText_TryAgainHeader;
                            getVerifiedItem.HeaderBody = Text_GetVerified_ButtonText_TryAgainSubHeader;
                            getVerifiedItem.ButtonText = Text_GetVerified_ButtonText_TryAgain;
                            getVerifiedItem.ButtonTappedCommand = GetVerifiedCommand;
                            break;
                        default:
                            getVerifiedItem.HeaderTitle = Text_GetVerified_Header;
                            getVerifiedItem.HeaderBody = Text_GetVerified_SubHeader;
                            getVerifiedItem.ButtonText = Text_GetVerified_ButtonText_VerifyMe;
                            getVerifiedItem.ButtonTappedCommand = GetVerifiedCommand;
                            break;
                    }

                    todoItems.Add(getVerifiedItem);
                }
                
                // Add the in progress items if they exist
                if (inProgressMissionsSlim.Count > 0)
                {
                    // The header is added only when at least one mission exists. For example, two
                    // missions plus a get-verified tile give four items: tile, header, cell, cell.
                    todoItems.Add(new ToDoItem
                    {
                        Kind = ToDoPageKind.InProgressHeader,
                        HeaderTitle = Text_Resume_Title,
                        HeaderBody = Text_Resume_Body
                    });
                    
                    foreach (MissionSlimEx missionSlim in inProgressMissionsSlim)
                    {
                        // Each cell takes the mission id and caption, a fixed "Survey" description
                        // and the current CellColor, plus a reference back to this view model.
                        todoItems.Add(new ToDoItem
                        {
                            Kind = ToDoPageKind.CellFragment,
                            Cell = new Cell { mission_id = missionSlim.mission_id, Title = missionSlim.mission_caption, Description = "Survey", CellColor = this.CellColor },
                            ToDoViewModel = this
                        });
                    }
                }
                
                // Set the UI properties
                ToDoCells = new ObservableCollection<ToDoItem>(todoItems);
                IsEmpty = todoItems.Count == 0;
                IsLoadingCells = false;
            });
        }
        
        /// <summary>
        /// Pushes a SurveyResumePage that receives both this view model and the tapped cell.
        /// </summary>
        public Task OpenCell(Cell cell)
        {
            return ExecuteMethodAsync(nameof(OpenCell), async () =>
            {
                // Push the page
                SurveyResumePage page = new SurveyResumePage(this, cell);
                await Navigation.PushAsync(page);
            });
        }

        /// <summary>
        /// The list rebuild starts first but is not awaited, and then exactly one page, the resume
        /// page, is popped.
        /// </summary>
        public Task CloseResumePage()
        {
            return ExecuteMethodAsync(nameof(CloseResumePage), async () =>
            {
                // Technically this may not always be required, but
                // simpler to always rehydrate the todo page if the
                // survey resume page was shown.
                OnAppearInTab();
                await Navigation.PopAsync(); // Pop off the loading page
            });
        }

        /// <summary>
        /// Resumes the mission behind a cell. A null mission_id or a mission missing from the local
        /// database closes the resume page and stops. Otherwise a loading dialog is shown while the
        /// pending first action is fetched. The dialog is hidden before routing, because routing
        /// pushes new pages.
        /// </summary>
        public Task StartResumeSurvey(Cell cell)
        {
            return ExecuteMethodAsync(nameof(StartResumeSurvey), async () =>
            {
                // The database handle is disposed when the using block ends, on the normal,
                // missing-mission and exception paths alike.
                using (INorrotecDatabase db = API.GetDatabase())
                {
                    Mission mission = null;

                    if (cell.mission_id != null)
                    {
                        mission = db.GetMissionById(cell.mission_id.ToString());
                    }

                    // In some situations, the mission may be missing.
                    if (mission == null)
                    {
                        await CloseResumePage();
                        return;
                    }

                    // Show loading
                    API.Dialogs.ShowLoading();

                    try
                    {
                        // Try to resume survey
                        MissionSlimEx missionSlim = SDKMapping.ToUIModel(mission, null);
                        // The mission's first action is replaced with the pending one fetched for
                        // its brand and mission id, so routing starts where the user left off;
                        // OpenAction switches on this value.
                        missionSlim.first_action = await API.Application.GetPendingFirstActionAsync(missionSlim.brand_id, missionSlim.mission_id);
                        API.Dialogs.HideLoading();

                        // Kick off routing logic on missions page.
                        ApplyMonadicVariants(missionSlim);

                        // Route to preroll or action
                        if (missionSlim.ShouldShowPrerollForAction)
                        {
                            // The preroll page receives OnCompleteAction, OnCancelAction and
                            // OpenAction as callbacks, so its completion and cancel paths return
                            // into this view model.
                            PrerollRouteInfo info = new PrerollRouteInfo
                            {
                                ActionColor = this.CellColor,
                                OnCompleteAction = OnCompleteAction,
                                OnCancelAction = OnCancelAction,
                                Mission = missionSlim,
                                OpenAction = OpenAction
                            };

                            PrerollPage prerollPage = new PrerollPage(info);
                            await Navigation.PushAsync(prerollPage, true);
                        }
                        else
                        {
                            await OpenAction(missionSlim, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any failure, the local mission is deleted and the list rebuilt so the
                        // broken cell does not come back. HideLoading is repeated because the
                        // exception may come before the earlier HideLoading runs. An error toast
                        // shows for two seconds, one page is popped, and the error is logged.
                        db.DeleteMission(mission.mission_id);
                        OnAppearInTab();
                        API.Dialogs.HideLoading();
                        API.Dialogs.ErrorToast(Text_Generic_Error, Text_Generic_ErrorProcessing, TimeSpan.FromSeconds(2));
                        await Navigation.PopAsync();

                        LogError(ex, nameof(StartResumeSurvey));
                    }
                }
            });
        }

        /// <summary>
        /// Finishes a mission. Points tracking is ended, the list is cleared in memory, the mission
        /// is deleted locally and the list is rebuilt. Only after the whole stack returns to root
        /// is the completion message animated, so it plays on the dashboard rather than on a page
        /// being removed.
        /// </summary>
        public Task OnEndPageComplete(ActionRouteInfo actionRoute)
        {
            return ExecuteMethodAsync(nameof(OnEndPageComplete), async () =>
            {
                API.Application.EndTrackPointsDifferential();

                // Remove any tiles in-memory
                _toDoCells.Clear();

                // Remove the local mission
                using (INorrotecDatabase db = API.GetDatabase())
                {
                    // The mission id is converted to a string to match the key form that
                    // DeleteMission is given elsewhere in this class.
                    db.DeleteMission(actionRoute.Mission.mission_id.ToString());
                }

                OnAppearInTab();
                await Navigation.PopToRootAsync(true);

                // Animate message
                await DashboardVisual.AnimateNotifyMessage(
                    message: Text_Action_Completed, 
                    iconKind: MessageViewIconKind.checkmark);
            });
        }

        /// <summary>
        /// Called when an action page finishes. Variants are applied to the mission before its
        /// state is read. A complete mission goes to the end page, a mission needing a preroll goes
        /// to the preroll page, and anything else opens its next action.
        /// </summary>
        public Task OnCompleteAction(ActionRouteInfo actionRoute)
        {
            return ExecuteMethodAsync(nameof(OnCompleteAction), async () =>
            {
                // adjust monads 
                ApplyMonadicVariants(actionRoute.Mission);

                // route to mission outro
                if (actionRoute.Mission.mission_status == MissionStatus.complete)
                {
                    // The end page's completion callback is OnEndPageComplete, not
                    // OnCompleteAction, so finishing the outro deletes the mission and returns to
                    // root instead of routing again.
                    ActionRouteInfo missionOutroRoute = new ActionRouteInfo
                    {
                        ActionColor = actionRoute.ActionColor,
                        OnCompleteAction = OnEndPageComplete,
                        OnCancelAction = OnCancelAction,
                        Mission = actionRoute.Mission
                    };

                    await Navigation.PushAsync(new SurveyEndPage(missionOutroRoute), true);
                }
                else if (actionRoute.Mission.ShouldShowPrerollForAction)
                {
                    PrerollRouteInfo info = new PrerollRouteInfo
                    {
                        ActionColor = actionRoute.ActionColor,
                        OnCompleteAction = OnCompleteAction,
                        OnCancelAction = OnCancelAction,
                        Mission = actionRoute.Mission,
                        OpenAction = OpenAction
                    };

                    PrerollPage prerollPage = new PrerollPage(info);
                    await Navigation.PushAsync(prerollPage, true);
                }
                else // route to next action
                {
                    await OpenAction(actionRoute.Mission, true);
                }
            });
        }

        /// <summary>
        /// Abandons the flow: points tracking ends, the stack returns to root, and then the list is
        /// rebuilt. The mission is not deleted, so it stays resumable.
        /// </summary>
        public Task OnCancelAction(ActionRouteInfo actionRoute)
        {
            return ExecuteMethodAsync(nameof(OnCancelAction), async () =>
            {
                API.Application.EndTrackPointsDifferential();

                await Navigation.PopToRootAsync(true);

                OnAppearInTab();
            });
        }

        /// <summary>
        /// A shorter overload that forwards to the four-argument OpenAction with no tile and no
        /// outro action.
        /// </summary>
        protected Task OpenAction(MissionSlimEx missionSlim, bool animated)
        {
            return ExecuteMethodAsync(nameof(OpenAction), () =>
            {
                // Update logic based on action kind
                return OpenAction(null, missionSlim, null, animated);
            });
        }

        /// <summary>
        /// Picks the action page from first_action.action_kind. Every branch builds the same route,
        /// using CellColor and this class's completion and cancel callbacks.
        /// </summary>
        protected Task OpenAction(Tile tile, MissionSlimEx missionSlim, Func<MissionSlimEx, Task> tileOutroAction, bool animated)
        {
            return ExecuteFunction<Task>(nameof(OpenAction), () =>
            {
                // An action kind with no case here falls through to the PopToRootAsync at the end
                // instead of pushing a page.
                switch (missionSlim.first_action.action_kind)
                {
                    case ActionKind.multiplechoice:
                        {
                            ActionRouteInfo actionRoute = new ActionRouteInfo
                            {
                                ActionColor = this.CellColor,
                                OnCompleteAction = OnCompleteAction,
                                OnCancelAction = OnCancelAction,
                                Mission = missionSlim
                            };
                            return Navigation.PushAsync(new ActionMultipleChoicePage(actionRoute), animated);
                        }

                    case ActionKind.openended:
                        {
                            ActionRouteInfo actionRoute = new ActionRouteInfo
                            {
                                ActionColor = this.CellColor,
                                OnCompleteAction = OnCompleteAction,
                                OnCancelAction = OnCancelAction,
                                Mission = missionSlim
                            };
                            return Navigation.PushAsync(new ActionOpenEndedPage(actionRoute), animated);
                        }

                    case ActionKind.gridrankscale:
                    case ActionKind.grid:
                        {
                            ActionRouteInfo actionRoute = new ActionRouteInfo
                            {
                                ActionColor = this.CellColor,
                                OnCompleteAction = OnCompleteAction,
                                OnCancelAction = OnCancelAction,
                                Mission = missionSlim
                            };

                            // Both grid and gridrankscale are split by grid_kind. Scale and rank
                            // each get their own page, and any other grid kind pops to root.
                            switch (missionSlim.first_action.grid.grid_kind)
                            {
                                case ActionStructureGridKind.scale:
                                    {
                                        return Navigation.PushAsync(new ActionGridScalePage(actionRoute), animated);
                                    }
                                case ActionStructureGridKind.rank:
                                    {
                                        return Navigation.PushAsync(new ActionGridRankPage(actionRoute), animated);
                                    }
                            }

                            // Unlike the page pushes, this pop does not pass the animated flag.
                            return Navigation.PopToRootAsync();
                        }

                    case ActionKind.photoacquisition:
                        {
                            ActionRouteInfo actionRoute = new ActionRouteInfo
                            {
                                ActionColor = this.CellColor,
                                OnCompleteAction = OnCompleteAction,
                                OnCancelAction = OnCancelAction,
                                Mission = missionSlim
                            };
                            return Navigation.PushAsync(new ActionPhotoAcquisitionPage(actionRoute), animated);
                        }
                }

                return Navigation.PopToRootAsync();
            });
        }

        public void OnInstantVerificationCompleted(INorrotecApplication app)
        {
            ExecuteMethod(nameof(OnInstantVerificationCompleted), () =>
            {
                // The rebuild runs first, so the get-verified tile reflects the new status before
                // the tab changes.
                OnAppearInTab();

                // Go to the home tab
                DashboardViewModel.ChangeTab(0);
            });
        }
        #endregion

        #region Helpers
        protected void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                // Reads the named color resource and uses the given hex color when the resource
                // can't be supplied.
                CellColor = ResourcesUtility.GetColorResource("ResumeSurveyMissionColor", Color.FromHex("#2F59ED"));
            });
        }
        #endregion
    }
}
