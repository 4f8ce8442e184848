/*
 * Declares the app-wide service contract: current user and session, config, global lookup lists,
 * mission and reward queries, verification steps, and a family of ExecuteSDK wrappers that each
 * take a delegate receiving a NorrotecSDK. The ExecuteSDK overloads differ only in the result type
 * their delegate returns, so the compiler picks one from the lambda's return type. The Fetch*
 * lookups take allowStale, the same flag that INorrotecCache.FetchAsync takes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Norrotec.SDK;
using Norrotec.SDK.Models;
using Norrotec.Native.Models;
using UserSlim = Norrotec.SDK.Models.UserSlim;
using UserProfile = Norrotec.SDK.Models.UserProfile;
using Persona = Norrotec.Native.Models.UI.Persona;
using IncomeLevel = Norrotec.Native.Models.UI.IncomeLevel;
using AppConfig = Norrotec.SDK.Models.AppConfig;
using MissionProtocol = Norrotec.Native.Core.MissionProtocol;
using NorrotecRealm = Realms.Realm;

namespace Norrotec.Native
{
    public interface INorrotecApplication
    {
        INorrotecCache Cache { get; }
        SDK.Models.UserSlim CurrentUser { get; }

        bool ShowInstructionalMsg { get; set; }

        DeepLinkResult DeepLinkResult { get; set; }

        MissionProtocol MissionProtocol { get; }

        bool IsDeepLinkProcessing { get; set; }

        NorrotecRealm GenerateRealm(bool destroyFirst = false);

        /// <summary>
        /// anonymous defaults to false, so a caller that passes nothing asks for the non-anonymous
        /// form.
        /// </summary>
        NorrotecSDK GenerateSDK(bool anonymous = false);
        Task VerifyCachedAccountAsync();

        Task RefreshUserAsync();

        void Outdated(string reason);

        AppConfig AppConfig { get; }
        /// <summary>
        /// Takes int?, so null is an accepted argument.
        /// </summary>
        void SetPointsFromLastMission(int? points);

        /// <summary>
        /// Begin, Increment, End and Peek form one group; none of them takes arguments, and only
        /// Peek returns a value, an int.
        /// </summary>
        void BeginTrackPointsDifferential();

        void IncrementPointsDifferential();
        void EndTrackPointsDifferential();
        int PeekPointsDifferential();

        void EnsureCacheDataIsUpdated();

        void StartSession(UserSlim user);

        void EndSession(bool notifyViewPlatform, bool redirect);

        /// <summary>
        /// Is generic over T and returns void, so a shuffled order can reach the caller only
        /// through the List that was passed in.
        /// </summary>
        void ShuffleFisherYates<T>(List<T> array);

        Task RefreshMissions(bool silent);

        /// <summary>
        /// mission_id is a Guid here, while INorrotecDatabase keys missions by string, so ids must
        /// be converted when they move between the two.
        /// </summary>
        Task<ActionSlim> GetPendingFirstActionAsync(Guid mission_id);

        Task<List<TrackReward>> GetRewardsByCategoryAsync(int number_of_rewards_needed, RewardCategory reward_category);

        /// <summary>
        /// ItemResult has forms with one, two and three type arguments, and each has its own
        /// overload below; the delegate's return type selects which one runs.
        /// </summary>
        Task<ActionResult> ExecuteSDK(Func<NorrotecSDK, Task<ActionResult>> action);

        Task<ItemResult<T>> ExecuteSDK<T>(Func<NorrotecSDK, Task<ItemResult<T>>> action);

        Task<ItemResult<T, M>> ExecuteSDK<T, M>(Func<NorrotecSDK, Task<ItemResult<T, M>>> action);

        Task<ItemResult<T, M, D>> ExecuteSDK<T, M, D>(Func<NorrotecSDK, Task<ItemResult<T, M, D>>> action);

        /// <summary>
        /// Shares its name and single type argument with the ItemResult&lt;T&gt; overload; a lambda
        /// that returns Task&lt;ListResult&lt;T&gt;&gt; selects this one.
        /// </summary>
        Task<ListResult<T>> ExecuteSDK<T>(Func<NorrotecSDK, Task<ListResult<T>>> action);

        /// <summary>
        /// Because of the new() constraint, M must have a public parameterless constructor, a limit
        /// the ItemResult overloads do not have.
        /// </summary>
        Task<ListResult<T, M>> ExecuteSDK<T, M>(Func<NorrotecSDK, Task<ListResult<T, M>>> action) where M : new();

        Task<string> GetLoginToken();

        Task<List<Legal>> CheckForAnnouncementsAsync();
        Task MarkAnnouncementOptinCompleteAsync(Guid legalId);

        #region Fetch global data

        Task<List<Models.UI.Parenting>> FetchParentingAsync(bool allowStale);

        Task<List<Models.UI.Ethnicity>> FetchEthnicitiesAsync(bool allowStale);

        Task<List<Models.UI.Education>> FetchEducationLevelsAsync(bool allowStale);

        Task<List<Models.UI.Employment>> FetchEmploymentsAsync(bool allowStale);

        Task<List<Models.UI.Relationship>> FetchRelationshipsAsync(bool allowStale);

        Task<List<IncomeLevel>> FetchIncomeLevelsAsync(bool allowStale);

        Task<List<Models.UI.Household>> FetchHouseholdsAsync(bool allowStale);

        Task<List<Models.UI.StateProvience>> FetchStatesAsync(bool allowStale);

        Task<List<Models.UI.Country>> FetchCountriesAsync(bool allowStale);

        Task<List<Models.UI.CountryCode>> FetchCountryCodesAsync(bool allowStale);

        #endregion

        Task<ItemResult<UserProfileInfo, List<UserOperationOfferSlim>>> UploadUserProfileAsync(UserProfile userProfile);

        Task SendPushNotificationTokenAsync(string token);

        void RefreshLocalCurrentUser();

        #region verifications

        /// <summary>
        /// The Guid result has the same type as the list items VerifyFaceCompleteAsync takes, so
        /// results from several calls can be gathered for it.
        /// </summary>
        Task<Guid> VerifyFaceAsync(VisionVerificationKind faceKind, byte[] imageBytes);

        Task<bool> VerifyFaceCompleteAsync(List<Guid> verificationTokenIDs);

        Task<ActionResult> VerifyPhoneStartAsync(string phoneNumber);

        /// <summary>
        /// Takes only the code; the phone number given to VerifyPhoneStartAsync is not passed
        /// again.
        /// </summary>
        Task<ActionResult> VerifyPhoneCompleteAsync(string verificationCode);

        #endregion

        Task<PersonaResponse> GetPersonaUserDataAsync();

        /// <summary>
        /// allowStale defaults to true here, unlike the Fetch* lookups above, which require it.
        /// </summary>
        Task<Persona.PersonaUserData> FetchPersonaUserDataAsync(bool allowStale = true);

        Task UpdateRewardsTrackingForMissionCompleteAsync();
    }
}
