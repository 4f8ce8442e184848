/*
 * Keeps in-memory lists of unstarted and in-progress missions in step with a local database and
 * the server, and handles submitting and skipping mission actions. Each public fetch shares one
 * running task per kind, so a call made while that task is unfinished gets the same task back. The
 * Impl methods fill the lists from the database and await API.Application.RefreshMissions when
 * data is missing or stale, then reload from the database. Submit and skip go to the server first,
 * then update the database, both lists, points tracking and analytics, and start a background
 * refetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Newtonsoft.Json;
using Norrotec.Native.Models.App;
using Norrotec.SDK;

namespace Norrotec.Native.Core
{
    /// <summary>
    /// Every operation runs inside a BaseClass Execute wrapper, which gets the method's name as its
    /// label.
    /// </summary>
    public class MissionProtocol : BaseClass
    {
        public MissionProtocol() : base("MissionProtocol")
        {
            // The lists start empty so the Count checks in the Impl methods work before any fetch
            // has run.
            NotStartedMissions = new List<MissionSlimEx>();
            InProgressMissions = new List<MissionSlimEx>();
        }

        //Lists
        public List<MissionSlimEx> NotStartedMissions { get; set; }
        /// <summary>
        /// Both lists are reassigned from database results on each reload, so a reference taken
        /// earlier may no longer be the list this class updates.
        /// </summary>
        public List<MissionSlimEx> InProgressMissions { get; set; }
        /// <summary>
        /// Set after any awaited server refresh in a fetch and never reset here; it decides which
        /// branch the unstarted fetch takes.
        /// </summary>
        public bool HasAttemptedApiRetrieval { get; private set; }

        #region Fetch Methods

        /// <summary>
        /// Each field holds the running fetch of its kind, so callers that overlap share it instead
        /// of starting another.
        /// </summary>
        Task<List<MissionSlimEx>> _fetchNotStartedMissionsTask;
        Task<List<MissionSlimEx>> _fetchInProgressMissionsTask;
        Task<List<MissionSlimEx>> _fetchAllMissionsTask;

        public Task<List<MissionSlimEx>> FetchAllMissionsAsync(bool isSilent, bool shouldForceRefresh = false)
        {
            return ExecuteFunctionAsync(nameof(FetchAllMissionsAsync), () =>
            {
                // While a fetch is unfinished, a later caller's isSilent and shouldForceRefresh
                // have no effect; they only matter once it has completed.
                if (_fetchAllMissionsTask == null || _fetchAllMissionsTask.IsCompleted)
                {
                    _fetchAllMissionsTask = FetchAllMissionsAsyncImpl(isSilent, shouldForceRefresh);
                }
                return _fetchAllMissionsTask;
            });
        }

        public Task<List<MissionSlimEx>> FetchInProgressMissionsAsync(bool allowStale)
        {
            return ExecuteFunctionAsync(nameof(FetchInProgressMissionsAsync), () =>
            {
                // As with the full fetch, allowStale only takes effect when no in-progress fetch
                // is running.
                if (_fetchInProgressMissionsTask == null || _fetchInProgressMissionsTask.IsCompleted)
                {
                    _fetchInProgressMissionsTask = FetchInProgressMissionsAsyncImpl(allowStale);
                }
                return _fetchInProgressMissionsTask;
            });
        }

        public Task<List<MissionSlimEx>> FetchNotStartedMissionsAsync(bool isSilent = false)
        {
            return ExecuteFunctionAsync(nameof(FetchNotStartedMissionsAsync), () =>
            {
                if (_fetchNotStartedMissionsTask == null || _fetchNotStartedMissionsTask.IsCompleted)
                {
                    _fetchNotStartedMissionsTask = FetchNotStartedMissionsAsyncImpl(isSilent);
                }
                return _fetchNotStartedMissionsTask;
            });
        }
        #endregion



        #region Submit and Skip

        public Task<ItemResult<ActionSlim, UserSlim, ActionSubmitDetail>> SubmitActionResponseAsync(MissionSlimEx mission, ActionSlim action, ActionResponseInput input)
        {
            return ExecuteFunctionAsync(nameof(SubmitActionResponseAsync), async () =>
            {
                //Start the differential.  This allows the app to see the 'change' in points.
                API.Application.BeginTrackPointsDifferential();

                ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result;
                // While the tutorial is in progress, the response goes to the tutorial endpoint
                // with only the input; otherwise it goes to ProtocolRespond with the mission's
                // brand and id.
                if (API.Application.CurrentUser.tutorial_status == TutorialStatus.in_progress)
                {
                    result = await API.Application.ExecuteSDK((sdk) => sdk.TutorialResponse.RespondToActionAsync(input));
                }else
                {
                    result = await API.Application.ExecuteSDK((sdk) => sdk.ProtocolRespond.RespondAsync(mission.brand_id, mission.mission_id, input));
                }

                // The result is returned either way; failure ends the points differential and
                // forces a full refetch.
                if (result.IsSuccess())
                {
                    await ProcessSubmitSuccessAsync(mission, action, result);
                } else
                {
                    await ProcessSubmitFailureAsync(action);
                }
                return result;
            });
        }

        public Task<ActionResult> SkipMissionAsync(MissionSlimEx mission, ActionSlim action)
        {
            return ExecuteFunctionAsync<ActionResult>(nameof(SkipMissionAsync), async () =>
            {
                var result = await API.Application.ExecuteSDK((sdk) => sdk.ProtocolRespond.SkipAsync(mission.brand_id, mission.mission_id, new SkipAnswerInput { brand_id = mission.brand_id, mission_id = mission.mission_id, action_id = action.action_id }));

                if (result.IsSuccess())
                {
                    // A skip earns nothing, so the last-mission points are set to zero.
                    API.Application.SetPointsFromLastMission(0);
                    API.Analytics.TrackActionSkip(action);

                    // The mission is deleted from the database before it is removed from the
                    // lists; then an unstarted refetch runs in the background without being
                    // awaited.
                    using (var db = API.GetDatabase())
                    {
                        db.DeleteMission(mission.mission_id.ToString());
                    }

                    RemoveMissionByID(mission.mission_id);

                    API.SegmentAnalytics.TrackMissionSkipped(mission);
                    CoreUtility.FireAndForgetTask(() => FetchNotStartedMissionsAsync(false));

                } else
                {
                    API.Analytics.TrackActionError(action);
                    //End the differential.
                    API.Application.EndTrackPointsDifferential();
                    // Passing true clears the retrieval time before refetching both lists.
                    await FetchAllMissionsAsync(false, true);
                }
                return result;
            });
        }

        #endregion

        /// <summary>
        /// When dateTimeOpened is omitted, null is written both to the database and to the in_use
        /// value of whichever list holds the mission.
        /// </summary>
        public void MarkMissionInUse(Guid missionID, DateTimeOffset? dateTimeOpened = null)
        {
            ExecuteMethod(nameof(MarkMissionInUse), () =>
            {
                using (var db = API.GetDatabase())
                {
                    db.MarkMissionInUse(missionID.ToString(), dateTimeOpened);
                }

                var mission = NotStartedMissions.FirstOrDefault((t) => t.mission_id == missionID);
                if (mission != null)
                {
                    mission.in_use = dateTimeOpened;
                }

                mission = InProgressMissions.FirstOrDefault((t) => t.mission_id == missionID);
                if (mission != null)
                {
                    mission.in_use = dateTimeOpened;
                }
            });
        }

        #region Private Methods

        private Task<List<MissionSlimEx>> FetchAllMissionsAsyncImpl(bool isSilent, bool shouldForceRefresh = false)
        {
            return ExecuteFunctionAsync(nameof(FetchAllMissionsAsyncImpl), async () =>
            {
                // Clearing MissionsRetrievedUTC removes the record of the last retrieval before
                // the two fetches run.
                if (shouldForceRefresh)
                {
                    using (var db = API.GetDatabase())
                    {
                        db.UpdateAppState((state) =>
                        {
                            state.MissionsRetrievedUTC = null;
                        });
                    }
                }

                var missions = new List<MissionSlimEx>(await FetchNotStartedMissionsAsync(isSilent));
                // This runs after the unstarted fetch because the in-progress logic reads
                // NotStartedMissions.Count. With allowStale true, stale in-progress data is
                // returned at once while a refresh runs in the background.
                var results = await FetchInProgressMissionsAsync(true);

                // The fetch returns NotStartedMissions itself, so the in-progress missions are
                // appended to a copy and the stored unstarted list is left as it is.
                missions.AddRange(results);
                return missions;
            });
        }

        private Task<List<MissionSlimEx>> FetchInProgressMissionsAsyncImpl(bool allowStale)
        {
            return ExecuteFunctionAsync(nameof(FetchInProgressMissionsAsyncImpl), async () =>
            {

                // If the UI doesn't already have any in progress missions, get whatever we have in the database
                // If the database is empty, get them from the server
                // If the database has old data, return that data and send a request off to see if there's newer data
                // If the database has current data, return that data without an api request

                Boolean needsApiRequest = false;

                if (InProgressMissions.Count == 0)
                {
                    using (var db = API.GetDatabase())
                    {
                        var results = db.GetMissionsInProgress();
                        InProgressMissions = results.ToUIModels();
                        // Example: 0 in progress, fresh data, 3 unstarted gives no request and an
                        // empty list; 0 in progress and 0 unstarted gives a request even when the
                        // data is fresh.
                        needsApiRequest = (InProgressMissions.Count == 0 && (db.AreMissionsStale() || NotStartedMissions.Count == 0));

                    }
                }
                else
                {
                    using (var db = API.GetDatabase())
                    {
                        // When missions are already in memory and the data is fresh, nothing is
                        // reloaded and the current list is returned.
                        if (db.AreMissionsStale())
                        {
                            if (allowStale)
                            {
                                var results = db.GetMissionsInProgress();
                                InProgressMissions = results.ToUIModels();

                                //DO NOT AWAIT this.  We hit the api but don't wait for a response
                                CoreUtility.FireAndForgetTask(() => API.Application.RefreshMissions(true));
                            }
                            else
                            {
                                needsApiRequest = true;
                            }
                        }
                    }
                }

                if (needsApiRequest)
                {
                    // This always passes true, whereas the unstarted fetch passes its own isSilent
                    // argument.
                    await API.Application.RefreshMissions(true);
                    HasAttemptedApiRetrieval = true;

                    using (var db = API.GetDatabase())
                    {
                        var results = db.GetMissionsInProgress();
                        InProgressMissions = results.ToUIModels();
                    }
                }

                return InProgressMissions;
            });
        }

        private Task<List<MissionSlimEx>> FetchNotStartedMissionsAsyncImpl(bool isSilent)
        {
            return ExecuteFunctionAsync(nameof(FetchNotStartedMissionsAsyncImpl), async () =>
            {

                //If the UI doesn't already have any not started missions, get whatever we have in the database
                //If the database is empty, get them from the server
                //If the database has old data, get it from the server as well.

                var needsApiRequest = false;

                // The database-first branch runs only when the list is empty after an earlier
                // server attempt. On the first fetch, or when the list has items, the staleness
                // check decides instead: stale data goes to the server, fresh data is read from
                // the database.
                if (NotStartedMissions.Count == 0 && HasAttemptedApiRetrieval)
                {
                    using (var db = API.GetDatabase())
                    {
                        var results = db.GetUnstartedMissions();
                        NotStartedMissions = results.ToUIModels();

                        // An empty database after an earlier retrieval triggers another server
                        // request.
                        if (NotStartedMissions.Count == 0)
                        {
                            needsApiRequest = true;
                        }
                    }
                } else
                {
                    using (var db = API.GetDatabase())
                    {
                        if (db.AreMissionsStale())
                        {
                            needsApiRequest = true;
                        } else
                        {
                            var results = db.GetUnstartedMissions();
                            NotStartedMissions = results.ToUIModels();
                        }
                    }
                }

                if (needsApiRequest)
                {
                    await API.Application.RefreshMissions(isSilent);
                    // From now on an empty list takes the database-first branch.
                    HasAttemptedApiRetrieval = true;

                    using (var db = API.GetDatabase())
                    {
                        var results = db.GetUnstartedMissions();
                        NotStartedMissions = results.ToUIModels();
                    }
                }
                return NotStartedMissions;
            });
        }

        private Task ProcessSubmitSuccessAsync(MissionSlimEx mission, ActionSlim action, ItemResult<ActionSlim, UserSlim, ActionSubmitDetail> result)
        {
            return ExecuteMethodAsync(nameof(ProcessSubmitSuccessAsync), async () =>
            {

                //Analytics
                API.SegmentAnalytics.TrackActionCompleted(mission, action);
                API.Application.SetPointsFromLastMission(result.detail.points_awarded);


                // A single-action mission is finished by one successful response, so it is deleted
                // and the user fields are copied from result.meta. A multi-action mission moves to
                // in-progress and is complete only when no next action comes back.
                var isMultiAction = mission.mission_kind.IsMultiActionMission();
                if (!isMultiAction)
                {
                    // No date is given, so in_use is cleared before the mission is deleted and
                    // removed.
                    MarkMissionInUse(mission.mission_id);
                    using (var db = API.GetDatabase())
                    {
                        db.DeleteMission(mission.mission_id.ToString());
                        db.UpdateUser((usr) =>
                        {
                            usr.first_name = result.meta.first_name;
                            usr.last_name = result.meta.last_name;
                            usr.display_name = result.meta.display_name;
                            usr.verification_status = (int)result.meta.verification_status;

                            usr.onboarding_status = (int)result.meta.onboarding_status;
                            usr.current_points = result.meta.total_points;
                            usr.tutorial_points = result.meta.tutorial_points;
                            // tutorial_status is copied only when present, so a null in the
                            // response leaves the stored value as it was.
                            if (result.meta.tutorial_status != null)
                            {
                                usr.tutorial_status = (int)result.meta.tutorial_status;
                            }
                        });
                    }

                    RemoveMissionByID(mission.mission_id);

                    API.Application.IncrementPointsDifferential();
                    API.Application.RefreshLocalCurrentUser();
                    API.SegmentAnalytics.TrackMissionCompleted(mission);
                    API.SegmentAnalytics.IdentifyWithPoints(result.meta.total_points);


                    await API.Application.UpdateRewardsTrackingForMissionCompleteAsync();
                    // Not awaited; the unstarted list refreshes in the background.
                    CoreUtility.FireAndForgetTask(() => FetchNotStartedMissionsAsync(false));

                } else
                {
                    // The mission moves into the in-progress list before the code checks whether
                    // it is finished.
                    MarkMissionHasStarted(mission);

                    // A null item means no further action came back, so the mission counts as
                    // complete. Unlike the single-action branch, only the point fields are
                    // updated.
                    if (result.item == null)
                    {
                        using (var db = API.GetDatabase())
                        {
                            db.DeleteMission(mission.mission_id.ToString());
                            db.UpdateUser((usr) =>
                            {
                                usr.current_points = result.meta.total_points;
                                usr.tutorial_points = result.meta.tutorial_points;

                            });
                            API.Application.IncrementPointsDifferential();
                        }

                        RemoveMissionByID(mission.mission_id);

                        mission.mission_status = MissionStatus.complete;
                        API.SegmentAnalytics.TrackMissionCompleted(mission);
                        API.SegmentAnalytics.IdentifyWithPoints(result.meta.total_points);

                        await API.Application.UpdateRewardsTrackingForMissionCompleteAsync();
                        // A full refetch runs in the background so that both lists update.
                        CoreUtility.FireAndForgetTask(() => FetchAllMissionsAsync(false));
                    }
                    else
                    {
                        // The next action is stored on the passed mission object so the caller can
                        // show it.
                        mission.first_action = result.item;
                    }
                }
            });
        }

        /// <summary>
        /// Removes the first matching mission from each list, so a mission found in both leaves
        /// both; an unknown id changes nothing.
        /// </summary>
        void RemoveMissionByID(Guid missionID)
        {
            ExecuteMethod("RemoveMissionByID", () =>
            {
                var match = NotStartedMissions.FirstOrDefault((t) => t.mission_id == missionID);
                if (match != null)
                {
                    NotStartedMissions.Remove(match);
                }

                match = InProgressMissions.FirstOrDefault((t) => t.mission_id == missionID);
                if (match != null)
                {
                    InProgressMissions.Remove(match);
                }
            });
        }
        private Task ProcessSubmitFailureAsync(ActionSlim action)
        {
            return ExecuteMethodAsync("ProcessSubmitFailureAsync", async () =>
            {
                API.Analytics.TrackActionError(action);
                //End the differential.
                API.Application.EndTrackPointsDifferential();
                // A forced refetch reloads both lists after the failed submit.
                await FetchAllMissionsAsync(false, true);
            });
        }

        private void MarkMissionHasStarted(MissionSlimEx mission)
        {
            ExecuteMethod("MarkMissionHasStarted", () =>
            {
                mission.has_started = true;

                using (var db = API.GetDatabase())
                {
                    db.MarkMissionHasStarted(mission.mission_id.ToString(), true);
                }

                var match = InProgressMissions.FirstOrDefault((t) => t.mission_id == mission.mission_id);
                if (match != null)
                {
                    match.has_started = true;
                }

                // The moved instance is the one from NotStartedMissions, which may not be the
                // passed object; a mission already in progress is not moved or added again.
                var removalItem = NotStartedMissions.FirstOrDefault((t) => t.mission_id == mission.mission_id);
                if (removalItem != null)
                {
                    NotStartedMissions.Remove(removalItem);
                    InProgressMissions.Add(removalItem);
                }
            });
        }
        #endregion
    }
}
