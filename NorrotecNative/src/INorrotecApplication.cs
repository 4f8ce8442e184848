using System;
using Norrotec.Native.Core;
using Norrotec.Native.Core.AppPreferences;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.Native.Models;
using Norrotec.Native.Models.App;
using Realms;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using Norrotec.Native.Models.UI.Persona;
using System.Collections.Concurrent;
using Norrotec.Native.App.Implementation;
using Country = Norrotec.Native.Models.App.Country;
using Ethnicity = Norrotec.Native.Models.App.Ethnicity;
using Parenting = Norrotec.Native.Models.App.Parenting;
using Relationship = Norrotec.Native.Models.App.Relationship;
using Education = Norrotec.Native.Models.App.Education;
using Household = Norrotec.Native.Models.App.Household;
using IncomeLevel = Norrotec.Native.Models.App.IncomeLevel;
using Employment = Norrotec.Native.Models.App.Employment;
using PersonaUserData = Norrotec.Native.Models.UI.Persona.PersonaUserData;

namespace Norrotec.Native
{
	/// <summary>
	/// Contract the app uses to reach session state, reference lists, the SDK and the persona and
	/// rewards calls, with a single shared implementation.
	/// </summary>
	public interface INorrotecApplication
    {
		//
		// PROTOCOL PROPERTIES
		//

		/// <summary>
		/// Gets the currently authenticated user if there is one.
		/// </summary>
		SDK.Models.UserSlim CurrentUser { get; }

		/// <summary>
		/// Gets the app config references for current installation and state
		/// </summary>
		AppConfig AppConfig { get; }
        
        /// <summary>
        /// If set to true, the instructional message about swiping for content will appear
        /// the next time the user navigates "back" to their mission list from the mission view.
        /// </summary>
        bool ShowInstructionalMsg { get; set; }

        /// <summary>
		/// Norrotec's cache implementation containing the universal data that can be safely shared between users.
		/// </summary>
		INorrotecCache Cache { get; }

		/// <summary>
		/// Holds the received deep link information
		/// </summary>
		DeepLinkResult DeepLinkResult { get; set; }

		/// <summary>
		/// Gets or sets indicator for the last reason the app was left for platform browser
		/// </summary>
		/// <value>The reason for recent leave.</value>
		AppLeaveReason RecentAppLeaveReason { get; set; }

		/// <summary>
		/// Gets the mission protocol for this application
		/// </summary>
		/// <value>The mission protocol.</value>
		MissionProtocol MissionProtocol { get; }

		/// <summary>
		/// Communicates if the app believes that it is processing a deep link
		/// which should suppress certian flow control.
		/// </summary>
		bool IsDeepLinkProcessing { get; set; }


		//
		// PROTOCOL METHODS
		//

		/// <summary>Sets the cached points gained for use by the views after the cache is cleared.</summary>
		/// <param name="points">Number of points.</param>
		void SetPointsFromLastMission(int? points);

		/// <summary>Sets the point differential to zero, and will populate the value with the current user's "current_points"
		/// update on each update to the UI rather than requiring calling this again.</summary>
		void BeginTrackPointsDifferential();

		/// <summary>Call this anytime a reward has been granted and you want to see the increased total points.</summary>
        void IncrementPointsDifferential();

		/// <summary>Stop tracking points differential.</summary>
		void EndTrackPointsDifferential();

		/// <summary>Returns the points gained from the last mission, to be read by the "done" mission state.</summary>
		int PeekPointsDifferential();

        /// <summary>The user response has been received and authenticated.</summary>
        void StartSession(SDK.Models.UserSlim user);

        /// <summary>Cleanup when the session has ended - usually in a manual or outdated context</summary>
        void EndSession(bool notifyViewPlatform, bool redirect);

        /// <summary>Ends the current authenticated session because the app is outdated. This clears related data</summary>
        void Outdated(string reason);

        /// <summary>Execute a non-async pull of the user account basic information using the remembered credentials and silently update the persistence</summary>
        Task VerifyCachedAccountAsync();

        /// <summary>Determines if there is a need to refresh cached data and anything else that should be refreshed</summary>
        void EnsureCacheDataIsUpdated();

		/// <summary>Asks the server for updated user data and syncs it locally, notifies listeners if data changed</summary>
		Task RefreshUserAsync();
        
        /// <summary>
        /// Notify that the app has been brought into view of the user and invoke any immediate refresh requirements.
        /// </summary>
        void OnStart();

        /// <summary>
        /// Notify that the app has been resumed from being sleeped or the app backgrounding.
        /// </summary>
        void OnResume();

        /// <summary>
        /// Notify that the app has been stopped from being fully visible to user
        /// </summary>
        void OnSleep();
        
        // Helpers - used to access the unsecured SDK before authentication
        NorrotecSDK GenerateSDK(bool anonymous = false);

		/// <summary>
		/// Runs an SDK call with the current client. Exceptions become a failed result, so callers
		/// check IsSuccess rather than catching.
		/// </summary>
		Task<ActionResult> ExecuteSDK(Func<NorrotecSDK, Task<ActionResult>> action);

		/// <summary>
		/// Overload for single-item results with the same error handling.
		/// </summary>
		Task<ItemResult<T>> ExecuteSDK<T>(Func<NorrotecSDK, Task<ItemResult<T>>> action);

		/// <summary>
		/// Overload for two-part item results.
		/// </summary>
		Task<ItemResult<T, M>> ExecuteSDK<T, M>(Func<NorrotecSDK, Task<ItemResult<T, M>>> action);

		/// <summary>
		/// Overload for three-part item results.
		/// </summary>
		Task<ItemResult<T, M, D>> ExecuteSDK<T, M, D>(Func<NorrotecSDK, Task<ItemResult<T, M, D>>> action);
		
		/// <summary>
		/// Overload for list results.
		/// </summary>
		Task<ListResult<T>> ExecuteSDK<T>(Func<NorrotecSDK, Task<ListResult<T>>> action);
		
		/// <summary>
		/// Overload for list results with metadata. M needs a parameterless constructor.
		/// </summary>
		Task<ListResult<T, M>> ExecuteSDK<T, M>(Func<NorrotecSDK, Task<ListResult<T, M>>> action) where M : new();

		// DAL Helpers

		/// <summary>
		/// Generates a connection to the local relational store for the app
		/// </summary>
		Realm GenerateRealm(bool destroyFirst = false);

        // Utility Helpers
        void ShuffleFisherYates<T>(List<T> array);

        /// <summary>
        /// Ensures the protocol is working with the latest available missions
        /// </summary>
        Task RefreshMissions(bool silent = false);

        /// <summary>
        /// Fetches the first pending action from a Mission
        /// </summary>
        Task<ActionSlim> GetPendingFirstActionAsync(Guid brand_id, Guid mission_id);

		/// <summary>
		/// Fetches countries from the server. Returns null on failure.
		/// </summary>
		Task<List<Country>> GetCountriesAsync();

		/// <summary>
		/// Countries from the shared cache. allowStale allows out-of-date entries to be returned.
		/// </summary>
		Task<List<Models.UI.Country>> FetchCountriesAsync(bool allowStale);

        /// <summary>
        /// Concurrent callers share one in-flight request, with retries. Returns null after all
        /// tries fail.
        /// </summary>
        Task<List<StateProvience>> GetStatesAsync();

		/// <summary>
		/// States from the cache, sorted by long name.
		/// </summary>
		Task<List<Models.UI.StateProvience>> FetchStatesAsync(bool allowStale);

		/// <summary>
		/// Fetches parenting statuses. Returns null on failure.
		/// </summary>
		Task<List<Parenting>> GetParentingsAsync();
	
		/// <summary>
		/// Fetches relationship statuses. Returns null on failure.
		/// </summary>
		Task<List<Relationship>> GetRelationshipsAsync();

		/// <summary>
		/// Relationship statuses from the shared cache.
		/// </summary>
		Task<List<Models.UI.Relationship>> FetchRelationshipsAsync(bool allowStale);

		/// <summary>
		/// Fetches ethnicities. Returns null on failure.
		/// </summary>
		Task<List<Ethnicity>> GetEthnicitiesAsync();

		/// <summary>
		/// Ethnicities from the shared cache.
		/// </summary>
		Task<List<Models.UI.Ethnicity>> FetchEthnicitiesAsync(bool allowStale);
		
		/// <summary>
		/// Parenting statuses from the shared cache.
		/// </summary>
		Task<List<Models.UI.Parenting>> FetchParentingAsync(bool allowStale);

		/// <summary>
		/// Fetches education levels. Returns null on failure.
		/// </summary>
		Task<List<Education>> GetEducationLevelsAsync();

		/// <summary>
		/// Education levels from the shared cache.
		/// </summary>
		Task<List<Models.UI.Education>> FetchEducationLevelsAsync(bool allowStale);

		/// <summary>
		/// Fetches households. Returns null on failure.
		/// </summary>
		Task<List<Household>> GetHouseholdsAsync();

		/// <summary>
		/// Households from the shared cache.
		/// </summary>
		Task<List<Models.UI.Household>> FetchHouseholdsAsync(bool allowStale);

		/// <summary>
		/// Fetches income levels. Returns null on failure.
		/// </summary>
		Task<List<IncomeLevel>> GetIncomeLevelsAsync();

		/// <summary>
		/// Income levels from the shared cache.
		/// </summary>
		Task<List<Models.UI.IncomeLevel>> FetchIncomeLevelsAsync(bool allowStale);

		/// <summary>
		/// Fetches employment options. Returns null on failure.
		/// </summary>
		Task<List<Employment>> GetEmploymentAsync();

		/// <summary>
		/// Employment options from the shared cache.
		/// </summary>
		Task<List<Models.UI.Employment>> FetchEmploymentsAsync(bool allowStale);

		/// <summary>
		/// Built from local constants. The ids are new on every call.
		/// </summary>
		Task<List<CountryCode>> GetCountryCodesAsync();

		/// <summary>
		/// Country codes from the shared cache.
		/// </summary>
		Task<List<Models.UI.CountryCode>> FetchCountryCodesAsync(bool allowStale);
			
		/// <summary>
		/// Updates the user's profile.
		/// </summary>
		/// <returns>The user's profile.</returns>
		Task<ItemResult<UserProfileInfo, List<UserOperationOfferSlim>>> UploadUserProfileAsync(UserProfile userProfile);

		/// <summary>
		/// Gets the gifts by category.
		/// </summary>
		/// <returns>The gifts by category.</returns>
		Task<List<TrackReward>> GetRewardsByCategoryAsync(int number_of_rewards_needed, RewardCategory reward_category);

		/// <summary>
		/// Verifies the face.
		/// </summary>
		/// <returns>The face.</returns>
		/// <param name="faceKind">Face kind.</param>
		/// <param name="imageBytes">Image bytes.</param>
		Task<Guid> VerifyFaceAsync(VisionVerificationKind faceKind, byte[] imageBytes);

		/// <summary>
		/// Confirms that face verification results or "complete"
		/// </summary>
		/// <returns>The face complete async.</returns>
		Task<bool> VerifyFaceCompleteAsync(List<Guid> verificationTokenIDs);

		/// <summary>
		/// Returns null when the token request fails.
		/// </summary>
		Task<string> GetLoginToken();

		/// <summary>
		/// Checks for new announcements or tos update that need the user to action
		/// </summary>
		/// <returns>The for announcements.</returns>
		Task<List<Legal>> CheckForAnnouncementsAsync();

        /// <summary>
        /// Records the opt-in. Failures are only logged.
        /// </summary>
        Task MarkAnnouncementOptinCompleteAsync(Guid legalId);

        /// <summary>
        /// Registers the push token for the current platform.
        /// </summary>
        Task SendPushNotificationTokenAsync(string token);

		/// <summary>
		/// Reloads CurrentUser from local storage only and notifies the view platform.
		/// </summary>
		void RefreshLocalCurrentUser();

		/// <summary>
		/// Verifies the number.
		/// </summary>
		/// <returns>The number.</returns>
		/// <param name="phoneNumber">Phone number.</param>
		Task<ActionResult> VerifyPhoneStartAsync(string phoneNumber);

		/// <summary>
		/// Confirms the phone verification number
		/// </summary>
		/// <returns>The verification number.</returns>
		/// <param name="verificationCode">Verification code.</param>
		Task<ActionResult> VerifyPhoneCompleteAsync(string verificationCode);

		/// <summary>
		/// Fetches the next persona's data using an automated user cache as a transport layer.
		/// </summary>
		/// <returns>The persona user data.</returns>
		Task<PersonaUserData> FetchPersonaUserDataAsync(bool allowStale = true);

		/// <summary>
		/// Gets new persona request from the server.
		/// </summary>
		/// <returns>The persona user data.</returns>
		Task<PersonaResponse> GetPersonaUserDataAsync();

		/// <summary>
		/// Call the core logic to update customer's rewards state.
		/// </summary>
		/// <returns>The persona user data.</returns>
		Task<PersonaResponse> CallPersonaDataApiAsync(HttpMethod httpMethod);

		/// <summary>
		/// Updates the rewards tracking for mission complete async.
		/// </summary>
		Task UpdateRewardsTrackingForMissionCompleteAsync();
	}
}
