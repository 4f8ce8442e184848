/*
 * Supplies the shared flow for a screen that answers one mission action: it tracks submit and
 * preroll state, opens preroll modals, and drives skip, cancel and submit through the mission
 * protocol. Subclasses report HasStartedAnswering and call ProcessSubmit with their input. Success
 * and failure pass through shared handlers that may mark the route's tile complete or blank in the
 * local database and pop to the root page. They then invoke one of the route's callbacks, so the
 * route passed in decides what happens next.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Realms;
using Norrotec.Native.Controls.Fabs;
using Norrotec.Native.Core;
using Norrotec.Native.Models.App;
using Norrotec.Native.Modals;
using Norrotec.Native.Models.UI;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Xamarin.Forms;

using DisplayTypeOption = Norrotec.Native.Controls.Fabs.ViewLink.DisplayTypeOption;
using Mission = Norrotec.Native.Models.App.Mission;

namespace Norrotec.Native.ViewModels
{
    /// <summary>
    /// TRoute lets a subclass take a richer route type, while this base reads only Mission, Tile
    /// and the skip, cancel, complete and error callbacks.
    /// </summary>
    public abstract class ActionViewModel<TRoute> : BaseViewModel where TRoute : ActionRouteInfo
    {
        /// <summary>
        /// These texts are shown by ProcessSuccessResult when a successful submit still carries an
        /// error code.
        /// </summary>
        public string Text_ActionResponse_TrapWarning_Message => API.Localize(I18NToken.ActionResponse_TrapWarning_Message, "Your responses are not up to our community standards.\n\nPlease be more mindful when you answer each question. Failure to do so may result in a suspension of your account.");
        public string Text_ActionResponse_TrapWarning_Title => API.Localize(I18NToken.ActionResponse_TrapWarning_Title, "Heads Up!");
        public string Text_ActionResponse_TrapBan_Message => API.Localize(I18NToken.ActionResponse_TrapBan_Message, "Your Obvetix account has been suspended.\n\nYour responses have failed to stick to our Community Guidelines.\n\nIf you think this was an error, please contact us.");
        public string Text_ActionResponse_TrapBan_Title => API.Localize(I18NToken.ActionResponse_TrapBan_Title, "Notice!");
        public TRoute Route { get; set; }
        public ActionSlim Action { get; set; }

        /// <summary>
        /// Cancel reads this only when HasStartedAnswering is false and the action has a preroll,
        /// so having seen a preroll counts as having started.
        /// </summary>
        bool _preRollSeen = false;
        public bool PreRollSeen
        {
            get => _preRollSeen;
            set => SetProperty(ref _preRollSeen, value);
        }

        /// <summary>
        /// Set true while ProcessSubmit awaits the server, and cleared by its finally block and by
        /// both failure handlers.
        /// </summary>
        bool _isSubmitting;
        public bool IsSubmitting
        {
            get => _isSubmitting;
            set => SetProperty(ref _isSubmitting, value);
        }

        /// <summary>
        /// True only for a single-action mission whose user has completed neither onboarding nor
        /// the tutorial; for example, a single-action mission with tutorial_status completed hides
        /// skip.
        /// </summary>
        public bool IsSkipVisible =>
            !Route.Mission.mission_kind.IsMultiActionMission() && !(API.Application.CurrentUser.onboarding_status == OnboardingStatus.completed || API.Application.CurrentUser.tutorial_status == TutorialStatus.completed);

        public bool IsPrerollVisible
        {
            get
            {
                // A null Action, none or any unlisted kind yields false.
                switch (Action?.preroll_kind)
                {
                    case PreRollKind.text:
                    case PreRollKind.image:
                    case PreRollKind.video:
                    case PreRollKind.link:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public DisplayTypeOption PrerollDisplayType
        {
            get
            {
                // A null Action falls to default and gives None, the same result as the none kind.
                switch (Action?.preroll_kind)
                {
                    case PreRollKind.none:
                        return DisplayTypeOption.None;
                    case PreRollKind.text:
                        return DisplayTypeOption.Text;
                    case PreRollKind.image:
                        return DisplayTypeOption.Image;
                    case PreRollKind.video:
                        return DisplayTypeOption.Video;
                    case PreRollKind.link:
                        return DisplayTypeOption.Link;
                    default:
                        return DisplayTypeOption.None;
                }
            }
        }

        public ActionViewModel(string trackPrefix, INavigation navigation, TRoute route, string analyticsScreen) : base(trackPrefix, navigation, analyticsScreen)
        {
            Route = route;
        }

        protected Command _skipCommand;
        public virtual Command SkipCommand
        {
            get
            {
                // Built on first read and reused afterwards, so bindings always get the same
                // instance; CancelCommand and PrerollTappedCommand follow the same pattern.
                return _skipCommand ?? (_skipCommand = new Command(async obj =>
                {
                    await Skip();
                }));
            }
        }

        /// <summary>
        /// Asks the user to confirm first; declining leaves the mission untouched and DoSkip is
        /// never reached.
        /// </summary>
        public virtual Task Skip()
        {
            return ExecuteMethodAsync(nameof(Skip), async () =>
            {
                ConfirmConfig skipConfig = new ConfirmConfig()
                {
                    OkText = Text_Generic_Okay,
                    Message = Text_Mission_Skip_Message,
                    Title = Text_Mission_Skip_Title
                };

                if (await API.Dialogs.ConfirmAsync(skipConfig))
                {
                    await DoSkip();
                }
            });
        }

        public virtual Task DoSkip()
        {
            return ExecuteMethodAsync(nameof(DoSkip), async () =>
            {
                try
                {
                    // Loading is hidden before navigation on success, by ProcessFailureResult on
                    // failure, and again by the finally block in every case.
                    API.Dialogs.ShowLoading();
                    ActionResult result = await API.Application.MissionProtocol.SkipMissionAsync(Route.Mission, Action);
                    if (result.IsSuccess())
                    {
                        API.Dialogs.HideLoading();
                        // The tile is marked complete before popping to root, and OnSkipAction
                        // runs only after the navigation.
                        SetTileAsComplete();
                        await Navigation.PopToRootAsync(false);

                        Route.OnSkipAction?.Invoke(Route);
                    }
                    else
                    {
                        await ProcessFailureResult(result);
                    }
                }

                catch
                {
                    // On an exception, missions are refetched and the error tracked before the
                    // tile is blanked and the user returned to the dashboard.
                    await API.Application.MissionProtocol.FetchAllMissionsAsync(false, true);
                    API.Analytics.TrackActionError(Action);
                    API.Dialogs.Alert(Text_Generic_Error, Text_Generic_Error, Text_Generic_Okay);
                    await ResetTileAndGoToDashboardAsync();
                }
                finally
                {
                    API.Dialogs.HideLoading();
                }
            });
        }

        protected Command _cancelCommand;
        public virtual Command CancelCommand
        {
            get => _cancelCommand ?? (_cancelCommand = new Command(async obj =>
            {
                await Cancel();
            }));
        }

        /// <summary>
        /// alreadyConfirmedCancel lets a caller bypass the prompts. Started single-action work asks
        /// before losing changes; a started multi-action mission asks to close and also refetches
        /// not-started missions and completes the tile; anything else closes at once. For example,
        /// started, single-action and alreadyConfirmedCancel true skips the first branch (multi is
        /// false) and lands in the last, closing with no prompt.
        /// </summary>
        public virtual Task Cancel(bool alreadyConfirmedCancel = false)
        {
            return ExecuteMethodAsync(nameof(Cancel), async () =>
            {
                bool questionStarted = HasStartedAnswering;
                // multi needs both a multi-action kind and a started record in the local database,
                // so an unstarted multi-action mission takes a path without the close prompt.
                bool multi = Route.Mission.mission_kind.IsMultiActionMission() && HasMissionStarted(Route.Mission.mission_id.ToString());

                if (!questionStarted && Action.preroll_kind != PreRollKind.none)
                {
                    questionStarted = PreRollSeen;
                }

                if (questionStarted && !multi && !alreadyConfirmedCancel)
                {
                    ConfirmConfig loseChangesConfig = new ConfirmConfig()
                    {
                        OkText = Text_Generic_Okay,
                        Message = Text_Mission_Lose_Changes,
                        Title = Text_Generic_Confirm,
                    };
                    if (await API.Dialogs.ConfirmAsync(loseChangesConfig))
                    {
                        API.Analytics.TrackActionCancel(Action);
                        API.Application.MissionProtocol.MarkMissionInUse(Route.Mission.mission_id);
                        Route.OnCancelAction?.Invoke(Route);
                        API.SegmentAnalytics.TrackMissionClosed(Route.Mission);
                    }
                }
                else if (multi)
                {
                    // Points tracking ends as soon as this branch is entered, before the user
                    // answers the close prompt.
                    API.Application.EndTrackPointsDifferential();
                    bool close = alreadyConfirmedCancel;
                    if (!alreadyConfirmedCancel)
                    {
                        ConfirmConfig closeConfig = new ConfirmConfig()
                        {
                            OkText = Text_Generic_Okay,
                            Message = Text_Mission_Survey_Close_Body,
                            Title = Text_Mission_Survey_Close_Title,
                        };
                        close = await API.Dialogs.ConfirmAsync(closeConfig);
                    }

                    if (close)
                    {
                        API.Analytics.TrackActionCancel(Action);
                        API.Application.MissionProtocol.MarkMissionInUse(Route.Mission.mission_id);
                        // The refetch runs in the background, so closing does not wait on it.
                        CoreUtility.FireAndForgetTask(() => API.Application.MissionProtocol.FetchNotStartedMissionsAsync(false));
                        SetTileAsComplete();
                        Route.OnCancelAction?.Invoke(Route);
                        API.SegmentAnalytics.TrackMissionClosed(Route.Mission);
                    }
                }
                else
                {
                    API.Analytics.TrackActionCancel(Action);
                    API.Application.MissionProtocol.MarkMissionInUse(Route.Mission.mission_id);
                    Route.OnCancelAction?.Invoke(Route);
                    API.SegmentAnalytics.TrackMissionClosed(Route.Mission);
                }

                // Sent on every path, including when the user declines a prompt.
                MessagingCenter.Send<INorrotecApplication>(API.Application, "ActiveTilesCountChanged");
            });
        }

        protected Command _prerollTappedCommand;
        public Command PrerollTappedCommand => _prerollTappedCommand ?? (_prerollTappedCommand = new Command(async () => await PrerollModalUp()));

        /// <summary>
        /// Only Image and Link open a modal, each built from the route's mission; Text, Video and
        /// None do nothing here.
        /// </summary>
        public Task PrerollModalUp()
        {
            return ExecuteMethodAsync(nameof(PrerollModalUp), async () =>
            {
                switch (PrerollDisplayType)
                {
                    case DisplayTypeOption.None:
                        break;
                    case DisplayTypeOption.Image:
                        var modalpage = new Norrotec.Native.Modals.ViewPhotoModal(Route.Mission);
                        await Navigation.PushModalAsync(modalpage);
                        break;
                    case DisplayTypeOption.Link:
                        var modalpage2 = new Norrotec.Native.Modals.ViewLinkModal(Route.Mission);
                        await Navigation.PushModalAsync(modalpage2);
                        break;
                }
            });
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                // Stamps the mission as in use with the current UTC time each time the screen
                // appears; the cancel paths call the overload without a time.
                API.Application.MissionProtocol.MarkMissionInUse(Route.Mission.mission_id, DateTimeOffset.UtcNow);
            });
        }

        /// <summary>
        /// Opens and disposes a database for each call; a mission absent from the database counts
        /// as not started.
        /// </summary>
        protected bool HasMissionStarted(string mission_id)
        {
            return ExecuteFunction(nameof(HasMissionStarted), () =>
            {
                using (INorrotecDatabase database = API.GetDatabase())
                {
                    Mission hasMissionStarted = database.GetMissionById(mission_id);
                    return hasMissionStarted?.has_started ?? false;
                }
            });
        }

        protected void ReplaceMonadic(string mission_id, string variant_id)
        {
            ExecuteMethod(nameof(ReplaceMonadic), () =>
            {
                using (INorrotecDatabase database = API.GetDatabase())
                {
                    // Works on the local database only; nothing here notifies the server.
                    database.ReplaceMonadicVariant(mission_id, variant_id);
                }
            });
        }

        /// <summary>
        /// Does nothing when the route has no tile; otherwise it flags the stored tile at the route
        /// tile's Position as complete.
        /// </summary>
        protected void SetTileAsComplete()
        {
            ExecuteMethod(nameof(SetTileAsComplete), () =>
            {
                if (Route.Tile != null)
                {
                    using (INorrotecDatabase database = API.GetDatabase())
                    {
                        database.UpdateTile(Route.Tile.Position, (Norrotec.Native.Models.App.Tile tle) =>
                        {
                            tle.complete = true;
                        });
                    }
                }
            });
        }

        /// <summary>
        /// A non-null error_code still raises an alert even though the call succeeded: 5002 picks
        /// the ban texts, and any other code picks the warning texts. A single-action mission then
        /// completes its tile and pops to root. A multi-action mission completes the tile without
        /// navigating only when result.item is null, and otherwise leaves the tile unchanged.
        /// OnCompleteAction fires in all of these cases.
        /// </summary>
        protected Task ProcessSuccessResult(ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result)
        {
            return ExecuteMethodAsync(nameof(ProcessSuccessResult), async () =>
            {
                if (result.error_code != null)
                {
                    var alertConfig = new AlertConfig() { OkText = Text_Generic_Okay };
                    switch ((int)result.error_code)
                    {
                        case 5002:
                            alertConfig.Message = Text_ActionResponse_TrapBan_Message;
                            alertConfig.Title = Text_ActionResponse_TrapBan_Title;

                            break;
                        default:
                            alertConfig.Message = Text_ActionResponse_TrapWarning_Message;
                            alertConfig.Title = Text_ActionResponse_TrapWarning_Title;
                            break;
                    }
                    await API.Dialogs.AlertAsync(alertConfig);
                }

                if (!Route.Mission.mission_kind.IsMultiActionMission())
                {
                    SetTileAsComplete();
                    await Navigation.PopToRootAsync(false);
                }
                else if (result.item == null)
                {
                    SetTileAsComplete();
                }


                Route.OnCompleteAction?.Invoke(Route);
            });
        }

        /// <summary>
        /// The base body is empty; ProcessSubmit calls this on success before ProcessSuccessResult,
        /// so an override runs before any navigation.
        /// </summary>
        protected virtual void UpdateMonadicForSubmitSuccess(ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result)
        {
            ExecuteMethod(nameof(UpdateMonadicForSubmitSuccess), () =>
            {

            });
        }

        /// <summary>
        /// The finally block clears IsSubmitting even when the protocol call throws, and success
        /// and failure results go to separate handlers.
        /// </summary>
        protected async Task ProcessSubmit(ActionResponseInput input)
        {
            await ExecuteMethodAsync(nameof(ProcessSubmit), async () =>
            {
                try
                {
                    IsSubmitting = true;

                    ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result = await API.Application.MissionProtocol.SubmitActionResponseAsync(Route.Mission, Action, input);

                    if (result.IsSuccess())
                    {
                        UpdateMonadicForSubmitSuccess(result);
                        await ProcessSuccessResult(result);
                    }
                    else
                    {
                        await ProcessFailureResult(result);
                    }
                }
                finally
                {
                    IsSubmitting = false;
                }
            });
        }

        /// <summary>
        /// Shows the server's message, then blanks the tile and returns to the dashboard.
        /// </summary>
        protected Task ProcessFailureResult(ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result)
        {
            return ExecuteMethodAsync(nameof(ProcessFailureResult), async () =>
            {
                IsSubmitting = false;
                await API.Dialogs.AlertAsync(result.message, Text_Generic_Error_Action_Title, Text_Generic_Okay);
                await ResetTileAndGoToDashboardAsync();
            });
        }

        /// <summary>
        /// Also hides loading because DoSkip shows it before calling the protocol; the generic
        /// error text is passed to GetMessage for the alert body.
        /// </summary>
        protected Task ProcessFailureResult(ActionResult result)
        {
            return ExecuteMethodAsync(nameof(ProcessFailureResult), async () =>
            {
                IsSubmitting = false;
                API.Dialogs.HideLoading();
                await API.Dialogs.AlertAsync(result.GetMessage(Text_Generic_Error), Text_Generic_Error, Text_Generic_Okay);
                await ResetTileAndGoToDashboardAsync();
            });
        }

        /// <summary>
        /// Flags the tile blank rather than complete, pops to root, then awaits OnErrorAction,
        /// using a completed task when that callback is null.
        /// </summary>
        private Task ResetTileAndGoToDashboardAsync()
        {
            return ExecuteMethodAsync(nameof(ResetTileAndGoToDashboardAsync), async () =>
            {
                if (Route.Tile != null)
                {
                    using (INorrotecDatabase database = API.GetDatabase())
                    {
                        database.UpdateTile(Route.Tile.Position, (Norrotec.Native.Models.App.Tile tle) =>
                        {
                            tle.blank = true;
                        });
                    }
                }
                await Navigation.PopToRootAsync(false);
                await (Route.OnErrorAction?.Invoke(Route) ?? Task.CompletedTask);
            });
        }
        /// <summary>
        /// Cancel reads this to decide whether leaving needs the lose-changes prompt.
        /// </summary>
        public abstract bool HasStartedAnswering { get; }
    }
}
