using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.Native.Core.DeviceAuth;
using Norrotec.Native.App.Implementation;
using Newtonsoft.Json;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.SDK.Models.Requests;
using Norrotec.SDK.Models.Responses;
using Norrotec.Native.Models;
using Norrotec.Native.Models.App;
using Realms;
using System.Security.Cryptography;
using Norrotec.Native.Models.UI.Persona;
using System.Text;
using Realms.Exceptions;
using Xamarin.Forms;
using Exception = System.Exception;
using Country = Norrotec.Native.Models.App.Country;
using Ethnicity = Norrotec.Native.Models.App.Ethnicity;
using Parenting = Norrotec.Native.Models.App.Parenting;
using Relationship = Norrotec.Native.Models.App.Relationship;
using Education = Norrotec.Native.Models.App.Education;
using Household = Norrotec.Native.Models.App.Household;
using IncomeLevel = Norrotec.Native.Models.App.IncomeLevel;
using Employment = Norrotec.Native.Models.App.Employment;
using PersonaUserData = Norrotec.Native.Models.UI.Persona.PersonaUserData;
using PersonaRewardData = Norrotec.Native.Models.UI.Persona.PersonaRewardData;

namespace Norrotec.Native
{
	/// <summary>
	/// Application-wide state and service hub: holds the signed-in user, app config, cached
	/// reference lists and shared SDK clients, and runs the start, resume and session lifecycle.
	/// </summary>
	public class NorrotecApplication : BaseClass, INorrotecApplication
	{
		// // // // // // // // // // // // // // // // // // // // // // // 
		//
		// BACKING VARIABLES AND CONSTRUCTORS
		//

		#region Backing and Construction

		// Utility
		static object _deviceSync = new object();
		/// <summary>
		/// Static locks, so every instance shares one guard when creating the device token and the
		/// Realm encryption key.
		/// </summary>
		static object _encryptionSync = new object();

		// Variables
		int _pointsDifferential;
		/// <summary>
		/// Null means no tracking is active. BeginTrackPointsDifferential sets it once, and
		/// EndTrackPointsDifferential clears it.
		/// </summary>
		int? _startingPointsDifferential;
		int _pointsFromLastMission;
		bool _hasLoadedMissionsSinceAppStart;
		/// <summary>
		/// The states fetch that is in flight, if any, so concurrent callers await one request
		/// instead of starting their own.
		/// </summary>
		Task<List<Models.App.StateProvience>> _getStatesTask;
		/// <summary>
		/// In-memory only, so each process start counts as a first check and gets the startup
		/// delay.
		/// </summary>
		DateTime? _lastAppVersionCheck;
		/// <summary>
		/// The persona fetch that is in flight, shared by concurrent callers in the same way as
		/// _getStatesTask.
		/// </summary>
		Task<PersonaUserData> _fetchPersonaUserDataTask;
		string _deviceToken;
		/// <summary>
		/// Item1 is the label used in the Realm file name and Item2 is the 64-byte encryption key.
		/// Both stay fixed for the life of the process once loaded.
		/// </summary>
		Tuple<string, byte[]> _encryptionKey;
		Random _random = new Random();

		public NorrotecApplication() : base("NorrotecApplication")
		{
			Cache = new NorrotecCache();
			MissionProtocol = new MissionProtocol();
		}

		#endregion
		// // // // // // // // // // // // // // // // // // // // // // // 
		//
		// PROTOCOL PROPERTIES
		//

		#region Properties

		/// <summary>
		/// Gets the currently authenticated user if there is one.
		/// </summary>
		public SDK.Models.UserSlim CurrentUser { get; protected set; }

		/// <summary>
		/// Gets the current culture as set by distributed app platform
		/// </summary>
		public string CurrentCulture { get; protected set; }

		/// <summary>
		/// Gets the app config references for current installation and state
		/// </summary>
		public AppConfig AppConfig { get; protected set; }

		/// <summary>
		/// If set to true, the instructional message about swiping for content will appear
		/// the next time the user navigates "back" to their mission list from the mission view.
		/// </summary>
		public bool ShowInstructionalMsg { get; set; }

		/// <summary>
		/// Norrotec's cache implementation containing the universal data that can be safely shared between users.
		/// </summary>
		public INorrotecCache Cache { get; protected set; }

		/// <summary>
		/// Gets or sets the current deep link result
		/// </summary>
		public DeepLinkResult DeepLinkResult { get; set; }

		/// <summary>
		/// Gets or sets indicator for the last reason the app was left for platform browser
		/// </summary>
		/// <value>The reason for recent leave.</value>
		public AppLeaveReason RecentAppLeaveReason { get; set; }

		/// <summary>
		/// Contains the accessible mission protocol for the application
		/// </summary>
		public MissionProtocol MissionProtocol { get; protected set; }

		/// <summary>
		/// Communicates if the app believes that it is processing a deep link
		/// which should suppress certian flow control.
		/// </summary>
		public bool IsDeepLinkProcessing { get; set; }

		#endregion
		// // // // // // // // // // // // // // // // // // // // // // // 
		//
		// PROTOCOL METHODS
		//

		#region Methods

		/// <summary>Sets the cached points gained for use by the views after the cache is cleared.</summary>
		/// <param name="points">Number of points.</param>
		public void SetPointsFromLastMission(int? points)
		{
			ExecuteMethod(
				action: () =>
				{
					// A null points value is stored as zero, so PeekPointsDifferential always
					// returns a number.
					_pointsFromLastMission = points ?? 0;
				});
		}

		/// <summary>Sets the point differential to zero, and will populate the value with the current user's "current_points"
		/// update on each update to the UI rather than requiring calling this again.</summary>
		public void BeginTrackPointsDifferential()
		{
			ExecuteMethod(
				action: () =>
				{
					// Guard against this being invoked more than once
					if (_startingPointsDifferential.HasValue) return;

					// Requires a stored user. If GetUser returns null, reading current_points
					// throws.
					using (var db = API.GetDatabase())
					{
						_pointsDifferential = 0;
						// The baseline is taken once. Later increments report current minus
						// baseline, e.g. 1250 now and 1200 at start gives 50.
						_startingPointsDifferential = db.GetUser().current_points;
					}
				});
		}

		/// <summary>Call this anytime a reward has been granted and you want to see the increased total points.</summary>
		public void IncrementPointsDifferential()
		{
			ExecuteMethod(
				action: () =>
				{
					// Does nothing until BeginTrackPointsDifferential has captured a baseline.
					if (_startingPointsDifferential.HasValue)
					{
						using (var db = API.GetDatabase())
						{
							_pointsDifferential = db.GetUser().current_points - _startingPointsDifferential.Value;
						}
					}
				});
		}

		/// <summary>Stop tracking points differential.</summary>
		public void EndTrackPointsDifferential()
		{
			ExecuteMethod(
				action: () =>
				{
					using (API.GetDatabase())
					{
						_pointsDifferential = 0;
						_startingPointsDifferential = null;
					}
				});
		}

		/// <summary>Returns the amount of points earned for the last mission, kept after the mission data has been cleared</summary>
		public int PeekPointsDifferential()
		{
			// Returns the last-mission points set by SetPointsFromLastMission, not the tracked
			// differential.
			return ExecuteFunction( 
				function: () =>
				{
                    return _pointsFromLastMission;
				});
		}

		/// <summary>Fully records the authenticated session and serializes it.</summary>
		public void StartSession(SDK.Models.UserSlim user)
		{
			ExecuteMethod(
				action: () =>
				{
					using (var db = API.GetDatabase())
					{
						// The user is written first and then read back through GetUser, so
						// CurrentUser reflects the stored copy rather than the argument.
						db.ReplaceUser(user, true);
                        CurrentUser = SDKMapping.ToSDKModel(db.GetUser());
					}
					
					// Listeners are notified only after CurrentUser is set, so they see the new
					// session.
					API.ViewPlatform.OnSessionStarted();
				});
		}

		/// <summary>Ends the current authenticated session. This clears related data</summary>
		public void EndSession(bool notifyViewPlatform, bool redirect)
		{
			ExecuteMethod(
				action: () =>
				{
					// Push and analytics are detached before local data is destroyed, so nothing
					// is sent under the departing identity.
					API.ViewPlatform.UnRegisterForPushNotifications();
					API.SegmentAnalytics.Flush();
					API.SegmentAnalytics.Reset();

					// Delete old realm - no data should stay on device after it's logged out.
					// Do this first so that the other database calls trigger its creation with the latest schema version.
					try
					{
						// destroyFirst deletes the encrypted Realm file. Opening it again
						// recreates an empty store.
						var realm = GenerateRealm(destroyFirst: true);
						realm.Dispose();

						using (var db = API.GetDatabase())
						{
							// Reseeds default rows and app config so later reads do not find an
							// empty store.
							db.EnsureDefaultData(false, GenerateDefaultAppConfig);
						}
					}
					catch (Exception e)
					{
						// A failure to wipe is logged and does not abort the sign-out. CurrentUser
						// is still cleared below.
						LogError(e);
					}
					
					CurrentUser = null;

					// Events
					ExecuteBeginMethodOnUI(
						method: () =>
						{
							// UI callbacks are posted to the main thread because this method may
							// run on a background thread.
							if (notifyViewPlatform)
							{
								API.ViewPlatform.OnSessionEnded();
							}
							
							// Navigate to login
							if (redirect)
							{
								(Application.Current as MainApp).NavigateToLogin();
							}
						});
				});
		}

        /// <summary>Ends the current authenticated session because the app is outdated. This clears related data</summary>
		public void Outdated(string reason)
		{
			// Sign-out runs with redirect off, so only onboarding navigation happens and login
			// navigation does not compete with it.
			ExecuteMethod(
				action: () =>
				{
					// Clear account
					EndSession(notifyViewPlatform: true, redirect: false);

					// Send to onboard
					BeginInvokeOnMainThread(
						action: () =>
						{
							(Application.Current as MainApp).NavigateToOnboarding();
						});

					// Get message
					if (string.IsNullOrEmpty(reason))
					{
						// A server message takes priority. The localized default is used only when
						// no reason is supplied.
						reason = API.Localize(
							I18NToken.App_OutOfDate_Body,
							"This version of the app is outdated. You must download a new version to continue.");
					}

					// Notify platform
					API.ViewPlatform.OnOutdated(reason);

					// Notify user
					var title = API.Localize(I18NToken.App_OutOfDate_Title, "App Expired");
					// The alert comes after the session is cleared, so dismissing it cannot resume
					// the stale session.
					API.Dialogs.Alert(reason, title);
				});
		}

		/// <summary>Execute a non-async pull of the user account basic information using the remembered credentials and silently update the persistence</summary>
		public Task VerifyCachedAccountAsync()
		{
			// Does nothing without a signed-in user whose id is non-empty.
			return ExecuteMethodAsync(
				action: async () =>
				{
					// Check that we are logged in first
					if (CurrentUser != null &&
						CurrentUser.user_id != Guid.Empty)
					{
						var api = GenerateSDK();

						try
						{
							var userResult = await api.ProtocolAuthorize.GetSelfAsync();
							// The server result is applied only if it is for the same user id, so
							// a response for another account cannot overwrite the local user.
							if (userResult.IsSuccess() &&
								userResult.item.user_id == CurrentUser.user_id)
							{
								using (var db = API.GetDatabase())
								{
                                    CurrentUser = SDKMapping.ToSDKModel(db.ReplaceUser(userResult.item, false));
								}
								API.ViewPlatform.OnUserRefreshed();
							}
						}
						catch (Exception e)
						{
							LogError(e);                           

							// Only 401 and 403 force sign-out. Network and other errors are logged
							// and the cached session is kept.
							if (e.IsForbidden() || e.IsUnauthorized())
							{
								// Logout and boot user to login
								EndSession(notifyViewPlatform: true, redirect: true);

                                // Notify user
                                var reason = API.Localize(I18NToken.App_SessionExpired_Body, "Your security session is no longer valid. You have been logged out and must re-authenticate to continue.");
                                var title = API.Localize(I18NToken.App_SessionExpired_Title, "Session Expired");
                                API.Dialogs.Alert(reason, title);
							}
						}
					}
				});
		}

		/// <summary>
		/// Runs in the background and skips the check unless AppVersionCheckIntervalHours is
		/// positive and the interval has passed since the last success.
		/// </summary>
		protected virtual void EnsureAppVersionDelayed()
		{
			Task.Run(
				function: async() => 
				{
					try 
					{
						// The method is skipped rather than queued if it is already running, which
						// stops overlapping checks on quick start and resume cycles.
						await ExecuteMethodOrSkipAsync(
							action: async() =>
							{
								// Check if we provide API version check intervals
								if(AppConfig.AppVersionCheckIntervalHours > 0)
								{
									// Check if we are on an interval that requires updating
									if( !_lastAppVersionCheck.HasValue ||
										(DateTime.UtcNow - _lastAppVersionCheck.Value).TotalHours > AppConfig.AppVersionCheckIntervalHours)
									{
										// Check if start up and delay a bit
										if (!_lastAppVersionCheck.HasValue)
										{
											// Only the first check after process start waits 20
											// seconds, so it does not compete with startup work.
											await Task.Delay(TimeSpan.FromSeconds(20));
										}

										// Check version
										var api = GenerateSDK();
										try
										{
											var response = await api.Server.GetIsUpdateRequiredAsync(
												platform: API.ViewPlatform.ShortName,
												version: API.ViewPlatform.VersionNumber);

											// A failed response leaves _lastAppVersionCheck unset,
											// so the next start or resume tries again.
											if(response.IsSuccess())
											{
												// Test if outdated
												if(response.item.required)
												{
													Outdated(reason: response.item.message);
													// The timestamp is still recorded when outdated, so
													// a resume does not repeat the alert straight away.
													_lastAppVersionCheck = DateTime.UtcNow;
													return;
												}

												// Record last check has occurred
												_lastAppVersionCheck = DateTime.UtcNow;
											}
										}
										catch(Exception e1)
										{
											LogError(e1);
										}
									}
								}
							});
					}
					catch(Exception e)
					{
						// Exceptions are caught here because nothing awaits this Task.Run.
						LogError(e);
					}
				});
		}

		/// <summary>Determines if there is a need to refresh cached data and anything else that should be refreshed</summary>
		public virtual void EnsureCacheDataIsUpdated()
		{
			// Starts refreshing every reference list without waiting. Each list is fetched only
			// when stale, or always when the force flag is set.
			ExecuteMethod(
				action: () =>
				{
					// Ensure enough time has passed to refresh the ORM data from the server

					// We must check if a previous version of the app left a flag that we need to force refreshing the cache on
					bool needToForceRefresh = AppPreferencesUtility.GetForceCacheRefreshOnNextRun();

					// Resources
					CoreUtility.FireAndForgetTask(
						action: async() => 
						{
							// These calls are not awaited, so all nine lists load in parallel and
							// their failures do not reach this method.
							Cache.FetchAsync<Ethnicity>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.EthnicityKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.EthnicityExpiration,
								provideItems: GetEthnicitiesAsync,
								forceRefresh: needToForceRefresh);

							// Same cache fetch as above, for employment options.
							Cache.FetchAsync<Employment>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.EmploymentKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.EmploymentExpiration,
								provideItems: GetEmploymentAsync,
								forceRefresh: needToForceRefresh);

							// Same cache fetch as above, for relationship statuses.
							Cache.FetchAsync<Relationship>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.RelationshipKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.RelationshipExpiration,
								provideItems: GetRelationshipsAsync,
								forceRefresh: needToForceRefresh);

							// Same cache fetch as above, for households.
							Cache.FetchAsync<Household>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.HouseholdKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.HouseholdExpiration,
								provideItems: GetHouseholdsAsync,
								forceRefresh: needToForceRefresh);

							// Same cache fetch as above, for education levels.
							Cache.FetchAsync<Education>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.EducationKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.EducationExpiration,
								provideItems: GetEducationLevelsAsync,
								forceRefresh: needToForceRefresh);

							// Same cache fetch as above, for income levels.
							Cache.FetchAsync<IncomeLevel>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.IncomeLevelKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.IncomeLevelExpiration,
								provideItems: GetIncomeLevelsAsync,
								forceRefresh: needToForceRefresh);

							// States go through GetStatesAsync, which shares one in-flight request
							// and retries.
							Cache.FetchAsync<StateProvience>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.StateProvienceKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.StateProvienceExpiration,
								provideItems: GetStatesAsync,
								forceRefresh: needToForceRefresh);

							// Same cache fetch as above, for countries.
							Cache.FetchAsync<Country>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.CountryKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.CountryExpiration,
								provideItems: GetCountriesAsync,
								forceRefresh: needToForceRefresh);

							// Same cache fetch as above, for parenting statuses.
							Cache.FetchAsync<Parenting>(
								allowStale: true,
								cacheType: NorrotecCacheAssumptions.ParentingKey,
								allowedDurationSinceLastFetch: NorrotecCacheAssumptions.ParentingExpiration,
								provideItems: GetParentingsAsync,
								forceRefresh: needToForceRefresh);

						});

					// Reset our flag if we updated data
					AppPreferencesUtility.SetForceCacheRefreshOnNextRun(false);
				});
		}

		/// <summary>
		/// Refreshes the remote app config in the background when AppConfigIntervalHours has passed
		/// since the check date stored in the database.
		/// </summary>
		protected virtual void EnsureAppConfigDelayed()
		{
			Task.Run(
				function: async () =>
				{
					try
					{
						// The method is skipped if it is already running, so start and resume
						// cannot fetch config twice at once.
						await ExecuteMethodOrSkipAsync(
							action: async() =>
							{
								// Check if we provide app config check intervals
								if (AppConfig?.AppConfigIntervalHours > 0)
								{
									// Check what our latest config request date is
									DateTimeOffset? lastRefresh = null;

									using(var db = API.GetDatabase())
									{
										// Check for cached data
										var configCache = db.EnsureAppConfig(GenerateDefaultAppConfig);
										// A null cache row leaves lastRefresh null, which counts
										// as due now.
										if(configCache != null)
										{
											lastRefresh = configCache.checked_utc;
										}
									}

									// Check if we are on an interval that requires updating
									if (!lastRefresh.HasValue ||
										(DateTime.UtcNow - lastRefresh).Value.TotalHours > AppConfig.AppConfigIntervalHours)
									{
										// Mark as being updated even if we fail so it doesn't repeat immediately
										var startingCheck = lastRefresh.HasValue;
										// The new check date is saved before the request, so a
										// failed fetch waits a full interval instead of retrying
										// on every resume.
										lastRefresh = DateTimeOffset.UtcNow;

										using (var db = API.GetDatabase())
										{
											// Stored in the database rather than memory, so the
											// interval also holds across restarts.
											db.SetAppConfigDate(lastRefresh.Value);
										}

										// Start out thundering herd
										if(!startingCheck)
										{
											// Delays only when there was no earlier check date,
											// which spreads first-launch requests from many
											// devices.
											await Task.Delay(TimeSpan.FromSeconds(10));
										}
										
										// Check for update
										var api = GenerateSDK();
										try
										{
											var configResult = await api.ProtocolEngage.GetAppConfigAsync(
												platform: API.ViewPlatform.ShortName);
											
											if (configResult.IsSuccess())
											{
												// Update cache and in-memory
												AppConfig = configResult.item;
												using (var db = API.GetDatabase())
												{
													db.ReplaceAppConfig(configResult.item);
												}
											}
										}
										catch (Exception e1)
										{
											LogError(e1);
										}
									}
								}
							});
					}
					catch (Exception e)
					{
						// Exceptions are caught here because nothing awaits this Task.Run.
						LogError(e);
					}
				});
		}

		/// <summary>Asks the server for updated user data and syncs it locally, notifies listeners if data changed</summary>
		public Task RefreshUserAsync()
		{
			// Skip if not authed
			return ExecuteMethodAsync(
				action: async () =>
				{
					// Does nothing when signed out.
					if(CurrentUser != null)
					{
						try
						{
							// Get the fresh info
							var userResult = await ExecuteSDK((api) =>
							{
								return api.ProtocolAuthorize.GetSelfAsync();
							});

							if (userResult.IsSuccess())
							{
								// Update local user and record important milestone changes
								using (var db = API.GetDatabase())
								{
									// Capture previous values
									var previousUser = db.GetUser();
									// The stored user is read before ReplaceUser, so the old
									// values can be compared with the new ones.
									var previousProfileState = previousUser.profile_state;
									var newProfileState = userResult.item.profile?.profile_state;
									// A response without a profile has no new state to compare,
									// so no profile change is tracked.
									if (newProfileState.HasValue && previousProfileState != (int)newProfileState.Value)
										API.Analytics.TrackEvent("profile completion", "changed", $"{(ProfileState)previousUser.profile_state}->{userResult.item.profile.profile_state}");
									if (previousUser.verification_status != (int)userResult.item.verification_status)
										API.Analytics.TrackEvent("verification", "changed", $"{(VerificationStatus)previousUser.verification_status}->{userResult.item.verification_status}");
									if (previousUser.onboarding_status != (int)userResult.item.onboarding_status)
										API.Analytics.TrackEvent("onboarding", "changed", $"{(OnboardingStatus)previousUser.onboarding_status}->{userResult.item.onboarding_status}");
									// Update local user
									db.ReplaceUser(userResult.item, false);
								}
								// CurrentUser takes the server object directly, not a copy read
								// back from the database as StartSession does.
								CurrentUser = userResult.item;
							}
						}
						catch (Exception e)
						{
							LogError(e);
						}
					}
				});
		}

		/// <summary>
		/// Fallback config used when nothing is stored, such as on first run or after a wipe.
		/// Remote config replaces it later.
		/// </summary>
		protected AppConfig GenerateDefaultAppConfig()
		{
			return ExecuteFunction(
				function: () =>
				{
					// The first VerificationKind is the default until remote config says otherwise.
					var config = new AppConfig()
					{
						feedback_url = "https://support.tapapp.example/hc/en-us/requests/new",
						privacy_url = "https://tapapp.example/auth/privacy-policy",
						terms_url = "https://tapapp.example/auth/terms-of-service",
                        note_fg = "#828282",
                        header_bg = "#1E1A32",
                        footer_bg = "#312C4B",
						mission_bg = "#35C9F8",
                        tile_bg = "#241F3D",
						verification_kind = default(VerificationKind),
                    };
                    // Create palette of color swatches
                    config.Swatches = new AppSwatch[] {
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#DD3677", "#D8AFFF", "#A7D4FE", "#DB0A5B", "#C485FF", "#62B4FF", "#DB0A5B", "#AB4DFF", "#2F80ED" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#892E34", "#A32529", "#BB330F", "#B43735", "#D02926", "#D2360A", "#F44336", "#FC2D23", "#FF3D00" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#A20F4F", "#B42E3F", "#892E34", "#B50D53", "#D94257", "#B43735", "#DB0A5B", "#FD586C", "#F44336" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#9A305D", "#91194F", "#A20F4F", "#C3386C", "#A11853", "#B50D53", "#EC407A", "#C2185B", "#DB0A5B" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#9230AB", "#AD1472", "#9A305D", "#B938D3", "#C1137B", "#C3386C", "#E040FB", "#EA118D", "#EC407A" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#8008C1", "#8C0AA9", "#9230AB", "#8E05D6", "#B005D1", "#B938D3", "#AA00FF", "#D500F9", "#E040FB" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#470AA0", "#6A34AD", "#8008C1", "#4E08B3", "#843DD6", "#8E05D6", "#6200EA", "#9D46FF", "#AA00FF" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#264DC1", "#2034B3", "#470AA0", "#2753D6", "#2A41C9", "#4E08B3", "#2962FF", "#304FFE", "#6200EA" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#0C61A0", "#3140AC", "#264DC1", "#0679C5", "#374DD5", "#2753D6", "#0091EA", "#3D5AFE", "#2962FF" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#006DB3", "#054E82", "#0C61A0", "#0091EA", "#01609D", "#0679C5", "#039BE5", "#006DB3", "#0091EA" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#0C7D77", "#0C7893", "#006DB3", "#069E8E", "#0698B4", "#0091EA", "#00BFA5", "#00B8D4", "#039BE5" } },
                        new AppSwatch { background = "#1E1A32", tiles = new string[] { "#006064", "#037065", "#0C7D77", "#00796B", "#08AB76", "#069E8E", "#008E76", "#00E391", "#00BFA5" } },
                    };
					// A new instance is built on each call, so callers may change it freely.
					return config;
				});
		}

		/// <summary>
		/// Notify that the app has been brought into view of the user and invoke any immediate refresh requirements.
		/// </summary>
		public void OnStart()
		{
			ExecuteMethod(
				action: () =>
				{
					// Guard against the Realm schema being broken
					try
					{
						// Opening the Realm once here finds schema or migration failures before
						// any other database use.
						API.Application.GenerateRealm().Dispose();
					}
					catch (Exception e)
					{
						// Clear any field conflicts, such as when we restored BackEnd to a different environment (ie. dev, qa to stage, prod)
						API.Application.GenerateRealm(destroyFirst: true).Dispose();
						// On failure the store is deleted and recreated, losing local data
						// including the session. The original error is then logged.
						LogError(e);
					}

					// Always load cache
					using (var db = API.GetDatabase())
					{
						// Default data is seeded before the config and user are read, so an empty
						// store still gives values.
						db.EnsureDefaultData(false, GenerateDefaultAppConfig);

						// Ensure we are maintaining our stored configuration data
						AppConfig = SDKMapping.ToSDKModel(db.EnsureAppConfig(GenerateDefaultAppConfig));

						// Ensure we attempt to authenticate
						var users = db.GetUser();
						var user = SDKMapping.ToSDKModel(users);

						// A null stored user means signed out. That path sets ShowInstructionalMsg
						// so the swipe hint appears.
						if (user != null)
						{
							// The cached user is used at once so the UI is not held up, then
							// confirmed with the server in the background.
							CurrentUser = user;

							// We use cache first to speed up the authentication and PIN rendering
							API.ViewPlatform.OnSessionStarted();

							// Not awaited. A 401 or 403 response later signs the user out.
							VerifyCachedAccountAsync();
							// Reads CurrentUser.profile without a null check, so a cached user
							// without a profile throws here.
							API.Analytics.TrackEvent("profile completion", "app start", $"{CurrentUser.profile.profile_state}");
							API.Analytics.TrackEvent("verification", "app start", $"{CurrentUser.verification_status}");
							API.Analytics.TrackEvent("onboarding", "app start", $"{CurrentUser.onboarding_status}");
						}
						else
						{
							API.Application.ShowInstructionalMsg = true;
						}
					}

					// Always load config
					EnsureAppConfigDelayed();
					EnsureAppVersionDelayed();
					EnsureCacheDataIsUpdated();
				});
		}

		/// <summary>
		/// Notify that the app has been resumed from being sleeped or the app backgrounding.
		/// </summary>
		public void OnResume()
		{
			// Resume does not reopen the Realm. It refreshes missions and then schedules the same
			// background checks as start.
			ExecuteMethod(
				action: () =>
				{
					// If we were logged in, fetch missions
					if (CurrentUser != null)
					{
						// A background mission refresh that is not awaited. Its failures do not
						// reach this method.
						CoreUtility.FireAndForgetTask(
							action: () =>
							{
								return MissionProtocol.FetchAllMissionsAsync(isSilent: true, shouldForceRefresh: false);
							});
						API.Analytics.TrackEvent("profile completion", "app start", $"{CurrentUser.profile.profile_state}");
						API.Analytics.TrackEvent("verification", "app start", $"{CurrentUser.verification_status}");
						API.Analytics.TrackEvent("onboarding", "app start", $"{CurrentUser.onboarding_status}");
					}
					
					EnsureAppConfigDelayed();
					EnsureAppVersionDelayed();
					EnsureCacheDataIsUpdated();

					// Ensure we reset our flag
					var reason = RecentAppLeaveReason;
					switch(reason)
					{
						// Only a return from notification settings is handled, and only that case
						// resets the leave reason. Other reasons are kept.
						case AppLeaveReason.NotificationSettings:
							API.ViewPlatform.NotifyNotificationStatusListeners();
							RecentAppLeaveReason = AppLeaveReason.None;
							break;
					}
				});
		}

		/// <summary>
		/// Notify that the app has been stopped from being fully visible to user
		/// </summary>
		public void OnSleep()
		{
		}

		#endregion
		// // // // // // // // // // // // // // // // // // // // // // // 
		//
		// UTILITY METHODS
		//

		//
		// SDK Creation

		#region SDK Creation

		protected NorrotecSDK NorrotecClientAnonymous { get; set; }
		/// <summary>
		/// Cached with the user's api_secret. GenerateSDK replaces it when the secret changes.
		/// </summary>
		protected NorrotecSDK NorrotecClientAuthenticated { get; set; }

		/// <summary>
		/// Returns a per-install token kept in the protected account store, created on first use
		/// and cached in memory with a double-checked lock.
		/// </summary>
		protected string EnsureDeviceToken()
		{
			return ExecuteFunction(
				function: () =>
				{
					// Check
					if (string.IsNullOrEmpty(_deviceToken))
					{
						// Lock
						lock (_deviceSync)
						{
							// Check again to see if we entered a queue
							if (string.IsNullOrEmpty(_deviceToken))
							{
								// Define
								string deviceToken = null;

								// Determine service name	
								var appServiceName = $"{AppAssumptions.INTERNAL_APP_NAME}_device";

								// Try to load from protected store
								var results = DeviceAuthUtility.FindAccountsForServiceAsync(AppAssumptions.INTERNAL_APP_NAME).Result;
								// The device token uses an account name separate from the
								// encryption key entry, so the two records do not overwrite each
								// other.
								var dataObject = results.FirstOrDefault(x => x.user_name == appServiceName);
								if (dataObject != null)
								{
									deviceToken = dataObject.device_token;
								}

								// Generate if required
								if (string.IsNullOrEmpty(deviceToken))
								{
									if (dataObject == null)
									{
										// Ensure we save an account that will not be confused with a user login
										dataObject = new Account()
										{
											user_name = appServiceName
										};
									}

									// Save new
									deviceToken = Guid.NewGuid().ToString("N").ToLower();
									dataObject.device_token = deviceToken;
									// Blocks on the async save while holding the lock, so the
									// token is stored before any caller can use it.
									DeviceAuthUtility.SaveAsync(dataObject, AppAssumptions.INTERNAL_APP_NAME).Wait();
								}

								// Store value in memory for future faster access
								_deviceToken = deviceToken;
							}
						}
					}

					return _deviceToken;
				});
		}

		/// <summary>
		/// Returns a cached client when possible. The authenticated client is rebuilt whenever the
		/// signed-in user's api_secret differs from the one it holds.
		/// </summary>
		public NorrotecSDK GenerateSDK(bool anonymous = false)
		{
			return ExecuteFunction(
				function: () =>
				{
					// Determine our API client
					NorrotecSDK api = null;
					if (anonymous)
					{
						api = NorrotecClientAnonymous;
					}
					else if (NorrotecClientAuthenticated != null)
					{
                        // Comparing secrets detects a change of user or a sign-out. When they
                        // differ, api stays null and a new client is built.
                        if(NorrotecClientAuthenticated.ApplicationSecret == CurrentUser?.api_secret)
                        {
                            api = NorrotecClientAuthenticated;
                        }
					}

					// Create new if none, or if the user session has changed
					if (api == null)
					{
						// Setup the default API client
						api = new NorrotecSDKMobile(AppAssumptions.API_URL);
                        // Every new client sends a fixed browser-style user agent.
                        api.CustomUserAgent = "Mozilla/5.0 (Macintosh; Intel Mac OS X 10_14_3) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/72.0.3626.109 Safari/537.36";
						api.CustomHeaders.Add(new KeyValuePair<string, string>("x-device-platform", API.ViewPlatform.ShortName));
						api.CustomHeaders.Add(new KeyValuePair<string, string>("x-device-version", API.ViewPlatform.VersionNumber));
						// May block on the protected store the first time, because the device
						// token is created on demand.
						api.CustomHeaders.Add(new KeyValuePair<string, string>("x-device-token", EnsureDeviceToken()));

						// See if we should use cached credentials for authenticated instance
						if (anonymous)
						{
							// The anonymous client always has empty credentials and is cached
							// apart from the authenticated one.
							api.ApplicationKey = string.Empty;
							api.ApplicationSecret = string.Empty;
							NorrotecClientAnonymous = api;
						}
						else if (CurrentUser != null)
						{
							// We register the provided key and secret that can be fetched when the app has been logged into
							api.ApplicationKey = CurrentUser.api_key;
							api.ApplicationSecret = CurrentUser.api_secret;
							NorrotecClientAuthenticated = api;
						}
						// If we are not signed in, keep this off and return empty values
						else
						{
							api.ApplicationKey = string.Empty;
							api.ApplicationSecret = string.Empty;
							// When signed out the client is not cached, so a client is built after
							// sign-in and picks up the new credentials.
							NorrotecClientAuthenticated = null;
						}
					}

					// Ensure this has not been set
					api.CustomHeaders.RemoveAll(header => header.Key == "accept-language");

					// If there is a current culture add it to the headers
					if (!string.IsNullOrEmpty(CurrentCulture))
					{
						api.CustomHeaders.Add(new KeyValuePair<string, string>("accept-language", CurrentCulture));
					}

					return api;
				});
		}

		#endregion

		//
		// SDK Processing

		#region SDK Processes

		public virtual Task<ActionResult> ExecuteSDK(Func<NorrotecSDK, Task<ActionResult>> action)
		{
			// Wraps an SDK call with a client from GenerateSDK. Any exception becomes a failed
			// ActionResult holding the innermost message, so callers only check IsSuccess.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var sdk = GenerateSDK();

					try
					{
						// We don't have to allow the requesting code to define this all the time
						return await action(sdk);
					}
					catch (Exception e)
					{
						LogError(e);
						CoreUtility.HandleException(e);
						return new ActionResult()
						{
							success = false,
							message = e.FirstNonAggregateException().Message
						};
					}
				});
		}

		/// <summary>
		/// Same wrapping as above, for single-item results.
		/// </summary>
		public virtual Task<ItemResult<T>> ExecuteSDK<T>(Func<NorrotecSDK, Task<ItemResult<T>>> action)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var sdk = GenerateSDK();

					try
					{
						// We don't have to allow the requesting code to define this all the time
						return await action(sdk);
					}
					catch (Exception e)
					{
						LogError(e);
						CoreUtility.HandleException(e);
						return new ItemResult<T>()
						{
							success = false,
							message = e.FirstNonAggregateException().Message
						};
					}
				});
		}

		/// <summary>
		/// Same wrapping as above, for two-part item results.
		/// </summary>
		public virtual Task<ItemResult<T, M>> ExecuteSDK<T, M>(Func<NorrotecSDK, Task<ItemResult<T, M>>> action)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var sdk = GenerateSDK();
					try
					{
						// We don't have to allow the requesting code to define this all the time
						return await action(sdk);
					}
					catch (Exception e)
					{
						LogError(e);
						CoreUtility.HandleException(e);
						return new ItemResult<T, M>()
						{
							success = false,
							message = e.FirstNonAggregateException().Message
						};
					}
				});
		}

		/// <summary>
		/// Same wrapping as above, for three-part item results.
		/// </summary>
		public virtual Task<ItemResult<T, M, D>> ExecuteSDK<T, M, D>(Func<NorrotecSDK, Task<ItemResult<T, M, D>>> action)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var sdk = GenerateSDK();

					try
					{
						// We don't have to allow the requesting code to define this all the time
						return await action(sdk);
					}
					catch (Exception e)
					{
						LogError(e);
						CoreUtility.HandleException(e);
						return new ItemResult<T, M, D>()
						{
							success = false,
							message = e.FirstNonAggregateException().Message
						};
					}
				});
		}

		/// <summary>
		/// Same wrapping as above, for list results.
		/// </summary>
		public virtual Task<ListResult<T>> ExecuteSDK<T>(Func<NorrotecSDK, Task<ListResult<T>>> action)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var sdk = GenerateSDK();

					try
					{
						// We don't have to allow the requesting code to define this all the time
						return await action.Invoke(sdk);
					}
					catch (Exception e)
					{
						LogError(e);
						CoreUtility.HandleException(e);
						return new ListResult<T>()
						{
							success = false,
							message = e.FirstNonAggregateException().Message
						};
					}
				});
		}

		/// <summary>
		/// Same wrapping as above, for list results with metadata.
		/// </summary>
		public virtual Task<ListResult<T, M>> ExecuteSDK<T, M>(Func<NorrotecSDK, Task<ListResult<T, M>>> action)
			where M : new()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					// Common pattern enables us to add all of the housekeeping we need
					var sdk = GenerateSDK();

					try
					{
						// We don't have to allow the requesting code to define this all the time
						return await action(sdk);
					}
					catch (Exception e)
					{
						LogError(e);
						CoreUtility.HandleException(e);
						return new ListResult<T, M>()
						{
							success = false,
							message = e.FirstNonAggregateException().Message
						};
					}
				});
		}

		#endregion

		//
		// DAL Extensions

		#region DAL Extensions

		/// <summary>
		/// Generates a connection to the local relational store for the app
		/// </summary>
		/// <returns>The Realm.</returns>
		public Realm GenerateRealm(bool destroyFirst = false)
		{
			// Opens the encrypted Realm. The file name and schema version must stay stable, or
			// existing data is no longer found or fails to migrate.
			return ExecuteFunction(
				function: () =>
				{
					// Ensure we have a way to encrypt local data.
					// It's absolutely imperative that we encrypt this and make this inaccessible to anyone other than our own domain.
					var encryptionKey = EnsureEncryptionKey();
					// Part of the file name. Changing it points the app at a new, empty store and
					// leaves the old file on disk.
					var partitionKey = "version_ten";

					// Explicitly specify this for better control over how realm gets initialized.
					var fileName = $"norrotec_{encryptionKey.Item1}_{partitionKey}.realm";

					var config = new RealmConfiguration(fileName);
					// Must be raised whenever a persisted model changes. Migration steps key off
					// the old value.
					config.SchemaVersion = 27;
					config.EncryptionKey = encryptionKey.Item2;

					// Each time we migrate we need to include any implicit code here.
					config.MigrationCallback = (migration, oldSchemaVersion) => 
					{
						void MigrateData()
						{
							// Only upgrades from version 26 copy this field. A store older than 26
							// leaves is_gamified_rewards_enabled at its default.
							if (oldSchemaVersion == 26)
							{
								var oldPersonaUserData = migration.OldRealm.DynamicApi.All("PersonaUserData");
								var newPersonaUserData = migration.NewRealm.All<Models.App.PersonaUserData>();
								var count = newPersonaUserData.Count();
								// Old and new rows are paired by position, which assumes both
								// collections are in the same order and have the same count.
								for (var i = 0; i < count; i ++)
								{
									var oldData = oldPersonaUserData.ElementAt(i);
									var newData = newPersonaUserData.ElementAt(i);
									newData.is_gamified_rewards_enabled = oldData.is_in_rewards_cohort;
								}
							}
						}
						MigrateData();
					};

					if (destroyFirst)
					{
						// Deleting the file here means the GetInstance call below creates a new
						// file at the current schema version.
						Realm.DeleteRealm(config);
					}
					
					return Realm.GetInstance(config);
				});
		}

		/// <summary>
		/// Ensures that an encryption key exists which can be used to encrypt sensitive local data
		/// </summary>
		/// <returns>The local encryption hash.</returns>
		protected Tuple<string, byte[]> EnsureEncryptionKey()
		{
			// Returns the Realm key kept in the protected account store, creating a 64-byte random
			// key on first use. It is cached with a double-checked lock.
			return ExecuteFunction(
				function: () =>
				{
					if(_encryptionKey == null)
					{
						// Lock
						lock (_encryptionSync)
						{
							// Check to see if we are in a queue
							if (_encryptionKey == null)
							{
								// Try to load from protected store
								byte[] encryptionKey = null;
								// Blocks on the async lookup because Realm needs the key before it
								// can open.
								var accounts = DeviceAuthUtility.FindAccountsForServiceAsync(AppAssumptions.INTERNAL_APP_NAME).Result;
								var accountData = accounts.FirstOrDefault(x => x.user_name == AppAssumptions.INTERNAL_APP_NAME);
								if (accountData != null)
								{
									var realmKey = accountData.realm_key;
									if (!string.IsNullOrEmpty(realmKey))
									{
										encryptionKey = Convert.FromBase64String(realmKey);
									}
								}

								// Generate if required
								if (encryptionKey == null)
								{
									// Realm needs a 64-byte encryption key.
									encryptionKey = new Byte[64];
									using (var key = new RNGCryptoServiceProvider())
									{
										key.GetBytes(encryptionKey);
									}

									// Save new
									if (accountData == null)
									{
										// Ensure we save an account with a recognizable domain if created new
										accountData = new Account()
										{
											user_name = AppAssumptions.INTERNAL_APP_NAME
										};
									}
									accountData.realm_key = Convert.ToBase64String(encryptionKey);
									// The key is saved before it is used, so the next launch can
									// open the same file. Losing the stored key leaves the
									// existing store unreadable.
									DeviceAuthUtility.SaveAsync(accountData, AppAssumptions.INTERNAL_APP_NAME).Wait();
								}

								// Store value in memory
								_encryptionKey = new Tuple<string, byte[]>("global", encryptionKey);
							}
						}
					}

					return _encryptionKey;
				});
		}

		#endregion

		// 
		// Common Utility Functions

		#region Utility
		
		/// <summary>
		/// Performs a shuffle with the Fisher-Yates algoithm
		/// </summary>
		/// <param name="array">Array.</param>
		/// <typeparam name="T">The 1st type parameter.</typeparam>
		public void ShuffleFisherYates<T>(List<T> array)
		{
			// Shuffles in place with each ordering equally likely. A list with 0 or 1 items is
			// left unchanged.
			ExecuteMethod(
				action: () =>
				{
					var n = array.Count;
					for (int i = 0; i < n; i++)
					{
						// Picks r from i to n-1. For n=5 and i=2, Next(3) gives 0 to 2, so r is 2
						// to 4.
						var r = i + _random.Next(n - i);
						var t = array[r];
						array[r] = array[i];
						array[i] = t;
					}
				});
		}

		/// <summary>
		///  Ensures the protocol is working with the latest available missions
		/// </summary>
		/// <returns>The missions.</returns>
		public Task RefreshMissions(bool silent = false)
		{
			// The method is skipped if a refresh is already running. Requires a signed-in user,
			// since CurrentUser is read before any null check.
			return ExecuteMethodOrSkipAsync(
				action: async () =>
				{
					if (CurrentUser.tutorial_status!= TutorialStatus.completed)
					{
						// Before the tutorial is complete, only onboarding missions and the action
						// variants the app can render are requested.
						string missionKinds = string.Join(",", MissionKind.standard, MissionKind.survey, MissionKind.profiling_survey, MissionKind.sharing);
						string actionKindVariants = string.Join(",", ActionKindVariant.multiplechoice_standard, ActionKindVariant.multiplechoice_rating, ActionKindVariant.openended, ActionKindVariant.grid_scale, ActionKindVariant.grid_rank, ActionKindVariant.photoacquisition);
						var missionsResult = await ExecuteSDK((api) => {
							return api.ProtocolRespond.GetAllAvailableAsync(take_in_progress: 50, take_available: 9, mission_kinds: missionKinds, action_kind_variants: actionKindVariants);
						});
						// CurrentUser is checked again because a sign-out may have happened during
						// the request.
						if (missionsResult.IsSuccess() && CurrentUser != null)
						{
							LogTrace("RefreshMissions successful SDK response");
							_hasLoadedMissionsSinceAppStart = true;
							// Update our local persistence
							var onboardingMissions = new List<MissionSlim>();
							if (missionsResult.item.available?.items != null)
							{
								onboardingMissions = missionsResult.item.available.items;
							}
							var inProgressMissions = new List<MissionSlim>();
							if (missionsResult.item.in_progress?.items != null)
							{
								inProgressMissions = missionsResult.item.in_progress.items;
							}
							using (var db = API.GetDatabase())
							{
								// Missions are replaced, not merged. Missing result lists become
								// empty, which clears the stored missions.
								db.ReplaceMissions(onboardingMissions, inProgressMissions);
								db.UpdateAppState((state) =>
								{
									// Uses the list prepared above, so a missing available list
									// counts as empty.
									state.MissionsRetrievedUTC = onboardingMissions.Count > 0 ? 
										DateTimeOffset.UtcNow : 
										null;
								});
							}
							if(!silent)
							{
								MessagingCenter.Send<INorrotecApplication>(sender: this, message: "MissionsRetrieved");
							}
						}
					}
					else
					{
						var tutorialMissionsResult = await ExecuteSDK((api) => {
							return api.Tutorial.FindAvailableAsync(skip: 0, take: 9);
						});
						if (tutorialMissionsResult.IsSuccess())
						{
							// When the tutorial returns no missions, the normal mission protocol
							// takes over.
							if (tutorialMissionsResult.items.Count == 0)
							{
								await MissionProtocol.FetchAllMissionsAsync(isSilent: silent, shouldForceRefresh: false);
							}
							else
							{
								LogTrace("Tutorial Mission Refresh Complete");
								_hasLoadedMissionsSinceAppStart = true;
								// Update our local persistence
								using (var db = API.GetDatabase())
								{
									// Tutorial missions replace everything and the in-progress
									// list is cleared.
									db.ReplaceMissions(tutorialMissionsResult.items, new List<MissionSlim>());
									db.UpdateAppState((state) =>
									{
										state.MissionsRetrievedUTC = tutorialMissionsResult.items.Count > 0 ? 
											DateTimeOffset.UtcNow : 
											null;
									});
								}
								if(!silent)
								{
									MessagingCenter.Send<INorrotecApplication>(sender: this, message: "MissionsRetrieved");
								}
							}
						}
					}
				});
		}

		/// <summary>
		/// Returns the first pending action of a supported kind, or null. Any other kind at the
		/// first position also returns null without looking further.
		/// </summary>
		public Task<ActionSlim> GetPendingFirstActionAsync(Guid brand_id, Guid mission_id)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var missionResult = await ExecuteSDK((api) =>
					{
						return api.ProtocolRespond.GetForPerformingAsync(brand_id, mission_id);
					});
					if (missionResult.IsSuccess())
					{
						// Every path in the switch returns, so only the very first pending action
						// is ever examined.
						foreach(var phase in missionResult.item.pending_phases)
						{
							foreach(var step in phase.pending_steps)
							{
								foreach(var action in step.pending_actions)
								{
									switch(action.action_kind)
									{
										case ActionKind.multiplechoice:
											return action;
										case ActionKind.openended:
											return action;
										case ActionKind.sharing:
											return action;
										case ActionKind.survey:
											return action;
										case ActionKind.screening:
											return action;
										default:
											return null;
									}
								}
							}
						}
					}
					return null;
				});
		}

		public Task<List<Country>> GetCountriesAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var countriesResult = await ExecuteSDK((api) =>
					{
                        return api.ProtocolRegister.CountryFindAsync(take: 1000);
					});
					if (countriesResult.IsSuccess())
					{
						return SDKMapping.ToAppModels(countriesResult.items);
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
				});
		}

		/// <summary>
		/// Reads countries from the shared cache and fetches through GetCountriesAsync when stale.
		/// </summary>
		public Task<List<Models.UI.Country>> FetchCountriesAsync(bool allowStale)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return SDKMapping.ToUIModels(await API.Application.Cache.FetchAsync(
						allowStale: allowStale,
						cacheType: NorrotecCacheAssumptions.CountryKey,
						allowedDurationSinceLastFetch: NorrotecCacheAssumptions.CountryExpiration,
						provideItems: GetCountriesAsync));
				});
		}

		/// <summary>
		/// Fetches if required and returns a current list of states available. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The states.</returns>
		public Task<List<StateProvience>> GetStatesAsync()
		{
			// Concurrent callers share one request. A new request starts only when none is running
			// or the last one has finished.
			return ExecuteFunctionAsync(
				function: () =>
				{
					if(_getStatesTask == null || _getStatesTask.IsCompleted)
					{
						_getStatesTask = GetStatesAsyncImpl();
					}

					return _getStatesTask;
				});
		}

		Task<List<StateProvience>> GetStatesAsyncImpl()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					ListResult<SDK.Models.State> states = null;
					List<StateProvience> appStates = null;

					// Retries until one call succeeds or MAX_API_RETRIES attempts have been made,
					// with no delay between attempts.
					var tries = 0;
					do
					{
						tries++;

						try
						{
							states = await ExecuteSDK((api) =>
							{
								return api.ProtocolRegister.StateFindAsync(take: 1000);
							});
						}
						catch (Exception e)
						{
							LogError(e);

							// This handles serialization issues because of having to load a billion items
							CoreUtility.HandleException(e);
						}
					}
					while (tries < AppAssumptions.MAX_API_RETRIES && (states == null || !states.IsSuccess()));

					if (states != null && states.IsSuccess())
					{
						appStates = SDKMapping.ToAppModels(states.items);
					}

					// Null after all retries fail. Callers and the cache must cope with null.
					return appStates;
				});
		}

		public Task<List<Models.UI.StateProvience>> FetchStatesAsync(bool allowStale)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return SDKMapping.ToUIModels(await API.Application.Cache.FetchAsync(
						allowStale: allowStale,
						cacheType: NorrotecCacheAssumptions.StateProvienceKey,
						allowedDurationSinceLastFetch: NorrotecCacheAssumptions.StateProvienceExpiration,
						provideItems: GetStatesAsync))
						.OrderBy(st => st.state_long).ToList();
				});
		}

		/// <summary>
		/// Gets the parenting statuses.
		/// </summary>
		/// <returns>The parenting statuses.</returns>
		public Task<List<Parenting>> GetParentingsAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var parentingsResult = await ExecuteSDK((api) =>
					{
						return api.Parenting.Find();
					});
					if (parentingsResult.IsSuccess())
					{
						return SDKMapping.ToAppModels(parentingsResult.items);
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
				});
		}

		/// <summary>
		/// Gets the relationship statuses.
		/// </summary>
		/// <returns>The relationship statuses.</returns>
		public Task<List<Relationship>> GetRelationshipsAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{

					var relationShipsResult = await ExecuteSDK((api) =>
					{
						return api.Relationship.Find();
					});
					if (relationShipsResult.IsSuccess())
					{
						return SDKMapping.ToAppModels(relationShipsResult.items);
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
	});
		}

		/// <summary>
		/// Fetches the relationship statuses. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The relationship statuses.</returns>
		/// <param name="allowStale">If set to <c>true</c> allow stale.</param>
		public Task<List<Models.UI.Relationship>> FetchRelationshipsAsync(bool allowStale)
		{
			// Reads relationship statuses from the shared cache and fetches when stale.
			return ExecuteFunctionAsync(
					function: async () =>
					{
						return _UIMapping.ToUIModels(await API.Application.Cache.FetchAsync(
							allowStale: allowStale,
							cacheType: NorrotecCacheAssumptions.RelationshipKey,
							allowedDurationSinceLastFetch: NorrotecCacheAssumptions.RelationshipExpiration,
							provideItems: GetRelationshipsAsync));
					});
			}

		/// <summary>
		/// Gets the ethnicities.
		/// </summary>
		/// <returns>The ethnicities.</returns>
		public Task<List<Ethnicity>> GetEthnicitiesAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var ethnicitiesResult = await ExecuteSDK((api) =>
					{
						return api.ProtocolRegister.EthnicityFindAsync(take: 1000);
					});
					if (ethnicitiesResult.IsSuccess())
					{
						return SDKMapping.ToAppModels(ethnicitiesResult.items);
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
				});
		}

		/// <summary>
		/// Fetches the ethnicities. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The ethnicities.</returns>
		/// <param name="allowStale">If set to <c>true</c> allow stale.</param>
		public Task<List<Models.UI.Ethnicity>> FetchEthnicitiesAsync(bool allowStale)
		{
			// Reads ethnicities from the shared cache and fetches when stale.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return _UIMapping.ToUIModels(await API.Application.Cache.FetchAsync(
						allowStale: allowStale,
						cacheType: NorrotecCacheAssumptions.EthnicityKey,
						allowedDurationSinceLastFetch: NorrotecCacheAssumptions.EthnicityExpiration,
						provideItems: GetEthnicitiesAsync));
				});
		}

		/// <summary>
		/// Reads parenting statuses from the shared cache and fetches when stale.
		/// </summary>
		public Task<List<Models.UI.Parenting>> FetchParentingAsync(bool allowStale)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return _UIMapping.ToUIModels(await API.Application.Cache.FetchAsync(
						allowStale: allowStale,
						cacheType: NorrotecCacheAssumptions.ParentingKey,
						allowedDurationSinceLastFetch: NorrotecCacheAssumptions.ParentingExpiration,
						provideItems: GetParentingsAsync));
				});
		}

		/// <summary>
		/// Gets the education levels.
		/// </summary>
		/// <returns>The education levels.</returns>
		public Task<List<Education>> GetEducationLevelsAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var educationsResult = await ExecuteSDK((api) =>
					{
						return api.Education.Find();
					});
					if (educationsResult.IsSuccess())
					{
						return SDKMapping.ToAppModels(educationsResult.items);
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
				});
		}

		/// <summary>
		/// Fetches the education levels. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The education levels.</returns>
		/// <param name="allowStale">If set to <c>true</c> allow stale.</param>
		public Task<List<Models.UI.Education>> FetchEducationLevelsAsync(bool allowStale)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return _UIMapping.ToUIModels(await API.Application.Cache.FetchAsync(
							allowStale: allowStale,
							cacheType: NorrotecCacheAssumptions.EducationKey,
							allowedDurationSinceLastFetch: NorrotecCacheAssumptions.EducationExpiration,
							provideItems: GetEducationLevelsAsync));
				});
		}

		/// <summary>
		/// Gets the households.
		/// </summary>
		/// <returns>The households.</returns>
		public Task<List<Household>> GetHouseholdsAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var householdsResult = await ExecuteSDK((api) =>
					{
						return api.Household.Find();
					});
					if (householdsResult.IsSuccess())
					{
						return SDKMapping.ToAppModels(householdsResult.items);
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
				});
		}

		/// <summary>
		/// Fetches the households. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The households.</returns>
		/// <param name="allowStale">If set to <c>true</c> allow stale.</param>
		public Task<List<Models.UI.Household>> FetchHouseholdsAsync(bool allowStale)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return _UIMapping.ToUIModels(await API.Application.Cache.FetchAsync(
						allowStale: allowStale,
						cacheType: NorrotecCacheAssumptions.HouseholdKey,
						allowedDurationSinceLastFetch: NorrotecCacheAssumptions.HouseholdExpiration,
						provideItems: GetHouseholdsAsync));
				});
		}

		/// <summary>
		/// Gets the income levels.
		/// </summary>
		/// <returns>The income levels.</returns>
		public Task<List<IncomeLevel>> GetIncomeLevelsAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var incomeLevelsResult = await ExecuteSDK((api) =>
					{
						return api.IncomeLevel.Find();
					});
					if (incomeLevelsResult.IsSuccess())
					{
						return SDKMapping.ToAppModels(incomeLevelsResult.items);
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
				});
		}

		/// <summary>
		/// Fetches the income levels. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The income levels.</returns>
		/// <param name="allowStale">If set to <c>true</c> allow stale.</param>
		public Task<List<Models.UI.IncomeLevel>> FetchIncomeLevelsAsync(bool allowStale)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return _UIMapping.ToUIModels(await API.Application.Cache.FetchAsync(
						allowStale: allowStale,
						cacheType: NorrotecCacheAssumptions.IncomeLevelKey,
						allowedDurationSinceLastFetch: NorrotecCacheAssumptions.IncomeLevelExpiration,
						provideItems: GetIncomeLevelsAsync));
				});
		}

		/// <summary>
		/// Gets the employment options.
		/// </summary>
		/// <returns>The employment options.</returns>
		public Task<List<Employment>> GetEmploymentAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var employmentsResult = await ExecuteSDK((api) =>
					{
						return api.Employment.Find();
					});
					if (employmentsResult.IsSuccess())
					{
						var employis = new List<Employment>();
						foreach (var emp in employmentsResult.items)
						{
							employis.Add(SDKMapping.ToAppModel(emp));
						}
						return employis;
					}
					else
					{
						// Null marks a failed fetch, as distinct from an empty list.
						return null;
					}
				});
		}

		/// <summary>
		/// Fetches the employments. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The employments.</returns>
		/// <param name="allowStale">If set to <c>true</c> allow stale.</param>
		public Task<List<Models.UI.Employment>> FetchEmploymentsAsync(bool allowStale)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return _UIMapping.ToUIModels(await API.Application.Cache.FetchAsync(
						allowStale: allowStale,
						cacheType: NorrotecCacheAssumptions.EmploymentKey,
						allowedDurationSinceLastFetch: NorrotecCacheAssumptions.EmploymentExpiration,
						provideItems: GetEmploymentAsync));
				});
		}

		/// <summary>
		/// Gets the phone country code.
		/// </summary>
		/// <returns>The phone country code.</returns>
		public Task<List<CountryCode>> GetCountryCodesAsync()
		{
			// Built from local constants with no network call. The ids are new GUIDs on every
			// call, so they are not stable between fetches.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var countryCodes = new List<CountryCode>();

					foreach (var code in AppAssumptions.PHONE_NUMBER_COUNTRY_CODE)
					{
						countryCodes.Add(new CountryCode
						{
							id = Guid.NewGuid().ToString(),
							code = code.Value,
							country = code.Key
						});
					}

					return countryCodes;
				});
		}

		/// <summary>
		/// Fetches the country codes. This list is cached for performance, and supplements the initial ORM Realm page.
		/// </summary>
		/// <returns>The country codes.</returns>
		/// <param name="allowStale">If set to <c>true</c> allow stale.</param>
		public Task<List<Models.UI.CountryCode>> FetchCountryCodesAsync(bool allowStale)
		{
			// Cached like the server-backed lists, although the data is local.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					return _UIMapping.ToUIModels(await Cache.FetchAsync(
							allowStale: allowStale,
							cacheType: NorrotecCacheAssumptions.CountryCodeKey,
							allowedDurationSinceLastFetch: NorrotecCacheAssumptions.CountryCodeExpiration,
							provideItems: GetCountryCodesAsync));
				});
		}

		/// <summary>
		/// Updates the user's profile.
		/// </summary>
		/// <returns>The user's profile.</returns>
		public Task<ItemResult<UserProfileInfo, List<UserOperationOfferSlim>>> UploadUserProfileAsync(UserProfile userProfile)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{

					return await ExecuteSDK((api) =>
					{
						return api.UserProfile.UpdateUserProfileAsync(userProfile.user_profile_id, userProfile);
					});
				});
		}

		/// <summary>
		/// Gets the gifts by category.
		/// </summary>
		/// <returns>The gifts by category.</returns>
		public Task<List<TrackReward>> GetRewardsByCategoryAsync(int number_of_rewards_needed, RewardCategory reward_category)
		{
			// Returns up to the requested number of rewards, sorted by points_required. A failed
			// call gives an empty list, not null.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var eligibleGifts = await ExecuteSDK((api) =>
					{
						return api.ProtocolRedeem.RewardSearch(
							take: number_of_rewards_needed,
							order_by: "points_required",
							reward_category: (int)reward_category);
						});
					if(eligibleGifts.IsSuccess())
					{
						return eligibleGifts.items.ToList();
					}
					return new List<TrackReward>();
				});
		}

		/// <summary>
		/// Verifies the face.
		/// </summary>
		/// <returns>The face.</returns>
		/// <param name="faceKind">Face kind.</param>
		/// <param name="imageBytes">Image bytes.</param>
		public Task<Guid> VerifyFaceAsync(VisionVerificationKind faceKind, byte[] imageBytes)
		{
			// Returns Guid.Empty on failure, so callers must check for it before collecting ids.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var visionInput = await ExecuteSDK((api) =>
					{
						return api.ProtocolRegister.VerifyFaceStartAsync(vision_verification_kind: faceKind, image_data: imageBytes);
					});
					if(visionInput.IsSuccess())
					{
						return visionInput.item.vision_verification_id;
					}
					else
					{
						return Guid.Empty;
					}
				});
		}

		/// <summary>
		/// Confirms that face verification results or "complete"
		/// </summary>
		/// <returns>The face complete async.</returns>
		public Task<bool> VerifyFaceCompleteAsync(List<Guid> verificationTokenIDs)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var input = new VisionVerificationCompleteInput()
					{
						vision_verification_ids = verificationTokenIDs.ToArray()
					};

					var response = await ExecuteSDK((api) =>
					{
						return api.ProtocolRegister.VerifyFaceCompleteAsync(input);
					});

                    // Ensure we refresh user
                    if (response.IsSuccess())
                    {
                        // Waits 5 seconds before refreshing, giving the server time to update
                        // verification status, so the refresh may still see the old status.
                        await Task.Delay(millisecondsDelay: 5000);
                        await RefreshUserAsync();
                    }

					// The result reflects only the complete call, not the later user refresh.
					return response.IsSuccess();
				});
		}


		/// <summary>
		/// Gets the login token.
		/// </summary>
		/// <returns>The login token.</returns>
		public Task<string> GetLoginToken()
		{
			// Returns null on failure.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var result = await ExecuteSDK((api) =>
					{
						return api.ProtocolAuthorize.GenerateLoginToken();
					});

					if (result.IsSuccess())
					{
						return result.item;
					}
					else
					{
						return null;
					}
				});
		}

		/// <summary>
		/// Checks for announcements.
		/// </summary>
		/// <returns>The for announcements.</returns>
		public Task<List<Legal>> CheckForAnnouncementsAsync()
		{
			// Returns null on failure, as distinct from an empty list.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var result = await ExecuteSDK<Legal, UserSlim>(async (api) =>
					{
						return await api.ProtocolEngage.GetOptins();
					});

					if (result.IsSuccess())
					{
						return result.items;
					}
					else
					{
						return null;
					}
				});
		}

		/// <summary>
		/// Marks the announcement optin complete async.
		/// </summary>
		/// <returns>The announcement optin complete async.</returns>
		/// <param name="legalId">Legal identifier.</param>
		public Task MarkAnnouncementOptinCompleteAsync(Guid legalId)
		{
			// The result is ignored. Failures are already logged and turned into a result by
			// ExecuteSDK.
			return ExecuteMethodAsync(
				action: async () =>
				{
					await ExecuteSDK((api) =>
					{
						return api.ProtocolEngage.OptIn(legalId);
					});
				});
		}

		/// <summary>
		/// Sends the push notification token async.
		/// </summary>
		/// <returns>The push notification token async.</returns>
		/// <param name="token">Token.</param>
		public Task SendPushNotificationTokenAsync(string token)
		{
			// Registers the token against the current user. The result is not checked.
			return ExecuteMethodAsync(
				action: async () =>
				{
					var input = new PushTokenInput
					{
						token = token,
						platform = API.ViewPlatform.ShortName
					};
					await ExecuteSDK((api) =>
					{
						return api.ProtocolEngage.RegisterPushTokenAsync(input);
					});
				});
		}

		/// <summary>
		/// Reloads CurrentUser from the database only, with no network call. A wiped store gives a
		/// null user.
		/// </summary>
		public void RefreshLocalCurrentUser()
		{
			ExecuteMethod(
				action: () =>
				{
					using (var db = API.GetDatabase())
					{
						CurrentUser = SDKMapping.ToSDKModel(db.GetUser());
						API.ViewPlatform.OnUserRefreshed();
					}
				});
		}

		/// <summary>
		/// Verifies the number.
		/// </summary>
		/// <returns>The number.</returns>
		/// <param name="phoneNumber">Phone number.</param>
		public Task<ActionResult> VerifyPhoneStartAsync(string phoneNumber)
		{
			// Starts phone verification. Failures come back as a failed ActionResult, not an
			// exception.
			return ExecuteFunctionAsync<ActionResult>(
				function: async () =>
				{
					var phoneInput = new PhoneInput
					{
						mobile_phone = phoneNumber
					};
					return await ExecuteSDK((api) =>
					{
						return api.ProtocolRegister.VerifyPhoneStartAsync(phoneInput);
					});
				});
		}

		/// <summary>
		/// Confirms the phone verification number
		/// </summary>
		/// <returns>The verification number.</returns>
		/// <param name="verificationCode">Verification code.</param>
		public Task<ActionResult> VerifyPhoneCompleteAsync(string verificationCode)
		{
			return ExecuteFunctionAsync<ActionResult>(
				function: async () =>
				{
					return await ExecuteSDK((api) =>
					{
						return api.ProtocolRegister.VerifyPhoneCompleteAsync(new VerifyPhoneInput { token = verificationCode });
					});
				});
		}

		/// <summary>
		/// Fetches the next persona's data using an automated user cache as a transport layer.
		/// </summary>
		/// <returns>A non-null response</returns>
		public Task<PersonaUserData> FetchPersonaUserDataAsync(bool allowStale = true)
		{
			// Concurrent callers share one fetch until it finishes. Later callers get that first
			// task even if they passed a different allowStale.
			return ExecuteFunctionAsync(
				function: () =>
				{
					if(_fetchPersonaUserDataTask == null || _fetchPersonaUserDataTask.IsCompleted)
					{
						_fetchPersonaUserDataTask = FetchPersonaUserDataAsyncImpl(allowStale);
					}

					return _fetchPersonaUserDataTask;
				});
		}

		/// <summary>
		/// Returns cached persona data unless there is none, or it is stale and allowStale is
		/// false. When stale and allowed, it returns the cache and refreshes in the background.
		/// </summary>
		Task<PersonaUserData> FetchPersonaUserDataAsyncImpl(bool allowStale = true)
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					// Determine result
                    var isStale = false;
					// The result starts as an empty object, so callers never get null even when
					// the network fails.
					PersonaUserData result = new PersonaUserData();

					// Check for cached user data
					DataCache modelCache = null;
					using (var db = API.GetDatabase())
					{
						modelCache = db.GetDataCache(NorrotecCacheAssumptions.PersonaKey)
							.ToDisconnectedRealmObject<DataCache>();
					}

					// Establish that we have cached data
					if (modelCache != null)
					{
						// Stale once the cache age exceeds PersonaExpiration. Stale data is still
						// returned when allowed.
						isStale = (DateTimeOffset.UtcNow - modelCache.cache_date) > NorrotecCacheAssumptions.PersonaExpiration;
					}

					// Go and get the latest data if the cache is expired.
					if (modelCache == null ||
						(isStale && !allowStale))
					{
						// Execute the call to the datastore this method is called once at a time
						var persona = await GetPersonaUserDataAsync();
						if (persona == null || persona.Data == null)
						{
							// Returns the empty result on failure, so the cache is not changed.
							return result;
						}
						else
						{
							// Ensure we register the user id in case they change accounts between cache updates
							persona.Data.user_id = CurrentUser.user_id.ToString();

							if (modelCache == null)
							{
								modelCache = new DataCache()
								{
									cache_type = NorrotecCacheAssumptions.PersonaKey,
									cache_id = Guid.NewGuid().ToString(),
									cache_date = DateTimeOffset.UtcNow
								};
							}
							else
							{
								modelCache.cache_date = DateTimeOffset.UtcNow;
							}

							// Update in-memory model
							result = _UIMapping.ToUIModel(persona);

							// Update persistence
							using (var db = API.GetDatabase())
							{
								// The persona and its cache timestamp are saved together, so the
								// timestamp always matches the stored data.
								db.UpdatePersona(persona);
								db.ReplaceDataCache(modelCache);
							}

						    // Delayed service that doesn't hold up the UI thread
                            EnsurePersonaUserData(persona: result);

							// Ensure we passback our result
							return result;
						}
					}

					// Retrieve the persistent value
					using (var db = API.GetDatabase())
					{
						// Copied out of Realm before the database is disposed, so the model stays
						// usable afterwards.
						var info = db.GetPersona();
						info = info.ToDisconnectedRealmObject<Models.App.PersonaUserData>();

						// Update in-memory model
						result = _UIMapping.ToUIModel(info);
					}

                    // Send off a background authenticated update as a delayed service that doesn't hold up the UI thread
                    if(isStale)
                    {
						// The background refresh uses allowStale false to force a network fetch.
						// Its result only updates storage, not this caller.
						CoreUtility.FireAndForgetTask(action: () =>
						{
							return FetchPersonaUserDataAsyncImpl(allowStale: false);
						});
                    }

                    EnsurePersonaUserData(persona: result);

                    // Persistence detected - pass ahead the values
                    return result;
				});
		}

        /// <summary>
        /// Adds user fields and the fixed reward ladder to a persona in place. Reads CurrentUser,
        /// so a user must be signed in.
        /// </summary>
        void EnsurePersonaUserData(PersonaUserData persona)
        {
            ExecuteMethod(
                action: () =>
                {
                    // Ensure is not null
                    if(persona != null)
                    {		
                        // Decorate persona
                        persona.UserID = API.Application.CurrentUser.user_id.ToString();
                        persona.PointsAvailable = API.Application.CurrentUser.total_points;
						// Reward data and progress are filled in only for personas with gamified
						// rewards enabled.
						if(persona.IsGamifiedRewardsEnabled)
						{
							// Hard code rewards data for personas
							switch (persona.RewardsType)
							{
								case RewardsType.prizes:
									// Fixed tiers in ascending order of taps. Two tiers have no
									// name or image and show only a threshold.
									persona.RewardData = new List<PersonaRewardData>{
										new PersonaRewardData{ RewardName="Netflix gift card", TotalTapsNeeded=2, RewardImage="resource://Norrotec.Native.SVG.rewards.rewards_netflix_gift_card.svg" },
										new PersonaRewardData{ RewardName="$20 Donation", TotalTapsNeeded=10, RewardImage="resource://Norrotec.Native.SVG.rewards.rewards_donation.svg" },
										new PersonaRewardData{ TotalTapsNeeded=25 },
										new PersonaRewardData{ TotalTapsNeeded=50 },
									};
									break;
								case RewardsType.badges:
									persona.RewardData = new List<PersonaRewardData>{
										new PersonaRewardData{ RewardName="Level 1", TotalTapsNeeded=2, RewardImage="resource://Norrotec.Native.SVG.rewards.badge_level_1.svg" },
										new PersonaRewardData{ RewardName="Level 2", TotalTapsNeeded=10, RewardImage="resource://Norrotec.Native.SVG.rewards.badge_level_2.svg" },
										new PersonaRewardData{ RewardName="Level 3", TotalTapsNeeded=30, RewardImage="resource://Norrotec.Native.SVG.rewards.badge_cup.svg" },
										new PersonaRewardData{ RewardName="Level 4", TotalTapsNeeded=50, RewardImage="resource://Norrotec.Native.SVG.rewards.badge_cup.svg" },
									};
									break;
								case RewardsType.not_included:
									break;
								case RewardsType.control:
									break;
								case RewardsType.comms:
									break;
								default:
									break;
							}
							// Tier 0 is always available. Each later tier becomes available once
							// the previous threshold is reached, and TapsUntilNextReward ends at
							// the last such tier.
							if (persona.RewardData != null) {
								for (int i=0; i<persona.RewardData.Count; i++) {
									var reward = persona.RewardData[i];
									if (i==0) {
										reward.IsAvailable = true;
										// With 12 taps and prize tiers, tier 2 is available
										// because 12 ≥ 10, giving 25 − 12 = 13. Reaching the last
										// tier gives a value of 0 or below.
										persona.TapsUntilNextReward = reward.TotalTapsNeeded - persona.TotalTaps;
									}
									else {
										var lastItemIndex = i-1;
										var lastReward = persona.RewardData[lastItemIndex];
										if (persona.TotalTaps >= lastReward.TotalTapsNeeded) {
											reward.IsAvailable = true;
											persona.TapsUntilNextReward = reward.TotalTapsNeeded - persona.TotalTaps;
										}
									}
								}
							}
							// Counts down to a fixed 1000-point threshold. At 1000 points or more
							// the value stays 0.
							persona.PointsUntilGiftCardReward = 0;
							if (persona.PointsAvailable < 1000) {
								persona.PointsUntilGiftCardReward = 1000 - persona.PointsAvailable;
							}
						}
                    }
                });
        }

		/// <summary>
		/// Makes a call to Persona API and update cache
		/// </summary>
		/// <returns>A non-null response</returns>
		public Task<PersonaResponse> CallPersonaDataApiAsync(HttpMethod httpMethod)
		{
			// Calls the persona endpoint directly with HttpClient instead of the SDK, sending the
			// same device headers but not the SDK credentials.
			return ExecuteFunctionAsync(
				function: async () =>
				{
					// Define result
					var responseData = new PersonaResponse();

					// Do the network request
					using (var httpClient = new HttpClient())
					{
						// Needs a signed-in user, because the user id is in the path.
						using (var requestMessage = new HttpRequestMessage(httpMethod, $"personas/{CurrentUser.user_id}"))
						{
							httpClient.BaseAddress = new Uri(AppAssumptions.URL_SEGMENT_API);
							requestMessage.Headers.Add("x-device-platform", API.ViewPlatform.ShortName);
							requestMessage.Headers.Add("x-device-version", API.ViewPlatform.VersionNumber);
							requestMessage.Headers.Add("x-device-token", EnsureDeviceToken());

							// Make request and await
							using (var responseMessage = await httpClient.SendAsync(requestMessage))
							{
								// A non-success status leaves the empty PersonaResponse in place.
								// Network and JSON errors are left to ExecuteFunctionAsync.
								if (responseMessage.IsSuccessStatusCode && responseMessage.Content != null)
								{
									string json = await responseMessage.Content.ReadAsStringAsync();
									responseData = JsonConvert.DeserializeObject<PersonaResponse>(json);
								}
							}
						}
					}

					// Return
					return responseData;
				});
		}

		/// <summary>
		/// Sends a PUT for the mission completion, then updates the stored persona, its cache date
		/// and the analytics traits. Nothing happens if the response is unsuccessful or empty.
		/// </summary>
		public Task UpdateRewardsTrackingForMissionCompleteAsync()
		{
			return ExecuteMethodAsync(
				action: async () =>
				{
					var personaResponse = await CallPersonaDataApiAsync(HttpMethod.Put);
					if (personaResponse.Success && personaResponse.Data != null)
					{
						var personaInMemory = _UIMapping.ToUIModel(personaResponse);
						// Decorated for its side effects only, and the result is not used
						// afterwards.
						EnsurePersonaUserData(personaInMemory);
						// Update in-memory model
						DataCache cacheItem = null;
						using (var db = API.GetDatabase())
						{
							// The existing cache row is reused when present, so only its date
							// changes and no duplicate row is added.
							cacheItem = db.GetDataCache(NorrotecCacheAssumptions.PersonaKey).ToDisconnectedRealmObject<DataCache>();
						}
						// Establish that we have cached data
						if (cacheItem == null)
						{
							cacheItem = new DataCache()
							{
								cache_type = NorrotecCacheAssumptions.PersonaKey,
								cache_id = Guid.NewGuid().ToString(),
								cache_date = DateTimeOffset.UtcNow
							};
						}
						else
						{
							cacheItem.cache_date = DateTimeOffset.UtcNow;
						}
						using (var db = API.GetDatabase())
						{
							db.UpdatePersona(personaResponse);
							db.ReplaceDataCache(cacheItem);
						}

						// Send analytics profile update
						if (personaResponse.Data.update_required) {
							var userProperties = new Dictionary<string, object> {
								{ "rewards_v1", new Dictionary <string, object> {
									{ "challenge_1_progress", personaResponse.Data.challenge_1_progress },
									{ "challenge_1_status", personaResponse.Data.challenge_1_status.ToString() },
									{ "challenge_1_taps", personaResponse.Data.challenge_1_taps },
									{ "challenge_2_progress", personaResponse.Data.challenge_2_progress },
									{ "challenge_2_status", personaResponse.Data.challenge_2_status.ToString() },
									{ "challenge_2_taps", personaResponse.Data.challenge_2_taps },
									{ "challenge_3_progress", personaResponse.Data.challenge_3_progress },
									{ "challenge_3_status", personaResponse.Data.challenge_3_status.ToString() },
									{ "challenge_3_taps", personaResponse.Data.challenge_3_taps },
									{ "challenge_4_progress", personaResponse.Data.challenge_4_progress },
									{ "challenge_4_status", personaResponse.Data.challenge_4_status.ToString() },
									{ "challenge_4_taps", personaResponse.Data.challenge_4_taps },
									{ "rewards_beta", personaResponse.Data.rewards_beta.ToString() },
									{ "rewards_beta_start_date", personaResponse.Data.rewards_beta_start_date },
									{ "streak_current_count", personaResponse.Data.streak_current_count },
									{ "streak_current_timestamp", personaResponse.Data.streak_current_timestamp },
									{ "streak_longest_count", personaResponse.Data.streak_longest_count },
									{ "streak_longest_timestamp", personaResponse.Data.streak_longest_timestamp },
									{ "taps_total", personaResponse.Data.taps_total }
								} }
							};
							API.SegmentAnalytics.Identify(CurrentUser.user_id.ToString(), userProperties, false);
							// Flushed at once so the traits are sent even if the app is then
							// closed.
							API.SegmentAnalytics.Flush();
						}
					}
				});
		}

		public Task<PersonaResponse> GetPersonaUserDataAsync()
		{
			return ExecuteFunctionAsync(
				function: async () =>
				{
					var personaResponse = await CallPersonaDataApiAsync(HttpMethod.Get);
					// Unlike the PUT path, this sends Identify without flushing.
					if (personaResponse.Success && personaResponse.Data != null && personaResponse.Data.update_required) {
						var userProperties = new Dictionary<string, object> {
							{ "rewards_v1", new Dictionary <string, object> {
								{ "challenge_1_progress", personaResponse.Data.challenge_1_progress },
								{ "challenge_1_status", personaResponse.Data.challenge_1_status.ToString() },
								{ "challenge_1_taps", personaResponse.Data.challenge_1_taps },
								{ "challenge_2_progress", personaResponse.Data.challenge_2_progress },
								{ "challenge_2_status", personaResponse.Data.challenge_2_status.ToString() },
								{ "challenge_2_taps", personaResponse.Data.challenge_2_taps },
								{ "challenge_3_progress", personaResponse.Data.challenge_3_progress },
								{ "challenge_3_status", personaResponse.Data.challenge_3_status.ToString() },
								{ "challenge_3_taps", personaResponse.Data.challenge_3_taps },
								{ "challenge_4_progress", personaResponse.Data.challenge_4_progress },
								{ "challenge_4_status", personaResponse.Data.challenge_4_status.ToString() },
								{ "challenge_4_taps", personaResponse.Data.challenge_4_taps },
								{ "rewards_beta", personaResponse.Data.rewards_beta.ToString() },
								{ "rewards_beta_start_date", personaResponse.Data.rewards_beta_start_date },
								{ "streak_current_count", personaResponse.Data.streak_current_count },
								{ "streak_current_timestamp", personaResponse.Data.streak_current_timestamp },
								{ "streak_longest_count", personaResponse.Data.streak_longest_count },
								{ "streak_longest_timestamp", personaResponse.Data.streak_longest_timestamp },
								{ "taps_total", personaResponse.Data.taps_total }
							} }
						};
						API.SegmentAnalytics.Identify(CurrentUser.user_id.ToString(), userProperties, false);
					}
					return personaResponse;
				});
		}

		#endregion
	}
}
