/*
 * Declares the analytics surface built on Segment types. It has a settable Context and
 * DefaultOptions, an Initialize step, identity calls, and named tracking methods for sign-in,
 * missions, actions, media, rewards, verification, review pop-ups and profile changes. The generic
 * TrackEvent and TrackEventWithOptions sit beside the named methods, so an event that has no
 * method of its own can still be sent by name. Flush and Reset take no arguments and return
 * nothing.
 */
using System.Collections.Generic;
using Context = Segment.Model.Context;
using Options = Segment.Model.Options;
using AuthProvider = Norrotec.Native.Models.App.AuthProvider;
using ErrorSource = Norrotec.Native.Models.App.ErrorSource;
using RedeemCardItem = Norrotec.Native.Models.UI.RedeemCardItem;
using MissionSlim = Norrotec.SDK.Models.MissionSlim;
using ActionSlim = Norrotec.SDK.Models.ActionSlim;
using VerificationKind = Norrotec.SDK.Models.VerificationKind;

namespace Norrotec.Native.App
{
    public interface INorrotecSegmentAnalytics
    {
        Context Context { get; set; }

        /// <summary>
        /// Set separately from the Options argument that TrackEventWithOptions takes on each call.
        /// </summary>
        Options DefaultOptions { get; set; }

        void Initialize();

        void IdentifyAnonymousId(Dictionary<string, object> traits);

        /// <summary>
        /// shouldSendAnonymousID defaults to false. When a caller omits it through an
        /// INorrotecSegmentAnalytics reference, that default is bound at compile time from this
        /// declaration.
        /// </summary>
        void Identify(string userID, Dictionary<string, object> traits, bool shouldSendAnonymousID = false);

        void TrackSignupInitiated(AuthProvider authProvider, string email);

        void TrackSignedUp(string userId);

        void TrackSignInAndIdentify(string userId, AuthProvider authProvider, string email);

        /// <summary>
        /// Both message parameters default to null, so a caller may report only the provider and
        /// the source.
        /// </summary>
        void TrackSignInError(AuthProvider authProvider, ErrorSource errorSource, string errorMessage = null, string errorUiMessage = null);

        /// <summary>
        /// properties defaults to null, so an event can be sent without a property dictionary.
        /// </summary>
        void TrackEvent(string eventName, Dictionary<string, object> properties = null);

        void TrackEventWithOptions(string eventName, Dictionary<string, object> properties, Options options);

        void ScreenView(string pageName);

        void Flush();

        void Reset();

        void TrackMissionStarted(MissionSlim mission);

        void TrackMissionCompleted(MissionSlim mission);

        void TrackMissionSkipped(MissionSlim mission);

        void TrackActionStarted(MissionSlim mission, ActionSlim action);

        void TrackActionCompleted(MissionSlim mission, ActionSlim action);

        void TrackMissionOpened(MissionSlim mission);

        void TrackMissionClosed(MissionSlim mission);

        /// <summary>
        /// isOnQuestion is taken only when media opens; TrackMediaClosed has no matching flag.
        /// </summary>
        void TrackMediaOpened(MissionSlim mission, ActionSlim action, bool isOnQuestion);

        void TrackMediaClosed(MissionSlim mission, ActionSlim action);

        void TrackPromoCodeSubmitted(string promoCode);

        void TrackRewardOrderViewed(RedeemCardItem redeemCardItem);

        /// <summary>
        /// Unlike TrackSignInError, all four arguments are required, and the caller supplies the
        /// event name.
        /// </summary>
        void TrackErrorEvent(string errorEventName, ErrorSource errorSource, string erroMessage, string errorUiMessage);

        void TrackRewardOrderSubmitted(RedeemCardItem redeemCardItem);

        void TrackDashboardViewed(int availableActionsCount);

        void TrackVerificationSubmitted(VerificationKind verificationKind, string verificationID = null);

        /// <summary>
        /// The argument order differs from TrackErrorEvent because the message comes before the
        /// source here. verificationID defaults to null, as it does in TrackVerificationSubmitted.
        /// </summary>
        void TrackVerificationError(VerificationKind verificationKind, string errorMessage, ErrorSource errorSource, string errorUiMessage, string verificationID = null);

        void TrackReviewPopUpViewed(string title, string messageBody, string positiveActionText, string negativeActionText, string dismissForeverText);

        /// <summary>
        /// Takes the same five text arguments as TrackReviewPopUpViewed plus the action string, so
        /// the viewed and tapped events can carry the same pop-up text.
        /// </summary>
        void TrackReviewPopUpTapped(string title, string messageBody, string positiveActionText, string negativeActionText, string dismissForeverText, string action);

        void TrackProfileUpdated(Dictionary<string, object> traits);

        /// <summary>
        /// Takes only a point total and no user id, unlike Identify.
        /// </summary>
        void IdentifyWithPoints(int totalPoints);

        void TrackShareReferralTapped();
    }
}
