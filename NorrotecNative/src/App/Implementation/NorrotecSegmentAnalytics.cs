/*
 * Sends app analytics to Segment: Initialize picks a per-platform API key, starts the Segment
 * client and builds one shared Context that carries the app name, version and build. Every
 * tracking method builds a property dictionary and hands it to TrackEvent, which sends the event
 * under the signed-in user's ID when one exists and under a per-instance anonymous GUID otherwise.
 * Identify calls go through Identify, which sends nothing when the user ID is empty. DebugOnly
 * must be set before Initialize, and Initialize must run before any tracking call, because
 * DefaultOptions and Context stay null until it does.
 */
using Newtonsoft.Json;
using Segment;
using Segment.Model;
using Norrotec.Native.App.Interfaces;
using Norrotec.Native.Core;
using Norrotec.Native.Models;
using Norrotec.Native.Models.App;
using Norrotec.Native.Models.UI;
using Norrotec.SDK.Models;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using DevicePlatform = Xamarin.Essentials.DevicePlatform;

namespace Norrotec.Native.App.Implementation
{
    using Analytics = Segment.Analytics;
    using Config = Segment.Config;

    public class NorrotecSegmentAnalytics : BaseClass, INorrotecSegmentAnalytics
    {
        public INorrotecApplication Application { get; set; }

        /// <summary>
        /// Read only in Initialize, so changing it afterwards has no effect on a client that is
        /// already set up.
        /// </summary>
        public bool DebugOnly { get; set; }

        /// <summary>
        /// Set by Initialize and shared by reference with DefaultOptions and with every Options
        /// built by GenerateAnonymousOptions or passed to TrackEventWithOptions. It stays null if
        /// building it fails.
        /// </summary>
        public Context Context { get; set; }

        /// <summary>
        /// Used for every call made under a known user ID. Anonymous calls build fresh Options
        /// instead, so that they can carry the anonymous ID.
        /// </summary>
        public Options DefaultOptions { get; set; }

        /// <summary>
        /// Reads the static API.Application.CurrentUser rather than the injected Application. With
        /// no current user it returns an empty string, which callers treat as "send anonymously".
        /// For example, user_id 42 gives "42".
        /// </summary>
        public string UserId
        {
            get
            {
               
                if (API.Application.CurrentUser != null)
                {
                    return API.Application.CurrentUser.user_id.ToString();
                }

                return String.Empty;

            }

        }

        private string _segmentAPIKey;
        /// <summary>
        /// Created once per instance and replaced only by Reset. All anonymous events in between
        /// share it, so they can be grouped as one visitor.
        /// </summary>
        private string _anonymousID = Guid.NewGuid().ToString();
        public NorrotecSegmentAnalytics(INorrotecApplication norrotecApplication) : base(nameof(NorrotecSegmentAnalytics))
        {
            Application = norrotecApplication;
        }

        public void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                // Only Android and iOS set a key. On any other platform _segmentAPIKey keeps its
                // previous value, which is null on the first call.
                if (DeviceInfo.Platform.Equals(DevicePlatform.Android))
                {
                    _segmentAPIKey = AppAssumptions.SEGMENT_ANDROID_API_KEY;
                }
                else if (DeviceInfo.Platform.Equals(DevicePlatform.iOS))
                {
                    _segmentAPIKey = AppAssumptions.SEGMENT_IOS_API_KEY;
                }

                var selfHostedURL = "https://api.segment.io";

                // The debug path passes a Config with SetAsync(false), which turns off the
                // client's asynchronous sending. The release path uses the library's default
                // configuration.
                if (DebugOnly)
                {
                    var config = new Config(selfHostedURL).SetAsync(false);
                    Analytics.Initialize(_segmentAPIKey, config);
                }
                else
                {
                    Analytics.Initialize(_segmentAPIKey);
                }

                // The try covers only building the context. A failure here falls back to empty
                // DefaultOptions, and Context then keeps whatever it held before (null on the
                // first run), so later anonymous calls skip the context.
                try
                {
                    // Create base object options
                    var segmentAppModel = new SegmentAppModel()
                    {
                        Name = AppInfo.Name,
                        Version = AppInfo.VersionString,
                        Build = AppInfo.BuildString,
                    };

                    var context = new Context();

                    // Add name, version, build on app context
                    context.Add("app", segmentAppModel);

                    // This is assigned only after the "app" entry is added, so Context is never
                    // left half-built.
                    Context = context;

                    // Assign default options for all invocations
                    DefaultOptions = new Options().SetContext(Context);
                }
                catch
                {
                    // Default to an empty options object on error
                    DefaultOptions = new Options();
                }
            });
        }

        public void Flush()
        {
            ExecuteMethod(nameof(Flush), () =>
            {
                // Starts the flush without waiting. Flush returns at once, and any error from
                // FlushAsync does not reach the caller through this method.
                CoreUtility.FireAndForgetTask(() => Analytics.Client.FlushAsync());
            });
        }

        public void Reset()
        {
            ExecuteMethod(nameof(Reset), () =>
            {
                // Only the anonymous ID changes. Events after this that have no user ID are sent
                // under a new GUID, while UserId still comes from the current user.
                _anonymousID = Guid.NewGuid().ToString();
            });
        }

        #region Identify Method

        // ALL Identify calls should route through this method
        public void Identify(string userID, Dictionary<string, object> traits, bool shouldSendAnonymousID = false)
        {
            // An empty or null userID sends nothing at all. Callers such as TrackProfileUpdated
            // and IdentifyWithPoints rely on this when nobody is signed in.
            ExecuteMethod(nameof(Identify), () =>
            {
                if (!string.IsNullOrEmpty(userID))
                {
                    //Guarantee first identify call with users account, send anonymousID
                    if (shouldSendAnonymousID)
                    {
                        // The options carry the current anonymous ID together with userID. This
                        // lets events sent anonymously before sign-in be tied to the same user.
                        // TrackSignInAndIdentify uses this path.
                        var options = this.GenerateAnonymousOptions();

                        Analytics.Client.Identify(userID, traits, options);
                    }
                    else
                    {
                        Analytics.Client.Identify(userID, traits, DefaultOptions);
                    }
                }

            });
        }
        #endregion

        #region Signup Methods
        /// <summary>
        /// Tracks the event first and then identifies anonymously. The event and the traits
        /// therefore share the same anonymous ID.
        /// </summary>
        public void TrackSignupInitiated(AuthProvider authProvider, string email)
        {
            ExecuteMethod(nameof(TrackSignupInitiated), () =>
            {
                Dictionary<string, object> eventProperties = new Dictionary<string, object>();
                eventProperties.Add("method", authProvider.ToString());

                TrackEvent("Sign Up Initiated", eventProperties);

                Dictionary<string, object> identifyTraits = new Dictionary<string, object>();

                // An empty email leaves the traits dictionary empty, and the anonymous identify is
                // still sent.
                if (!string.IsNullOrEmpty(email))
                {
                    identifyTraits.Add("email", email);
                }

                IdentifyAnonymousId(identifyTraits);
            });
        }

        /// <summary>
        /// Sends an identify with a null user ID, so only the anonymous ID and context identify the
        /// visitor. This happens whether or not a user is signed in.
        /// </summary>
        public void IdentifyAnonymousId(Dictionary<string, object> traits)
        {
            ExecuteMethod(nameof(IdentifyAnonymousId), () =>
            {
                var options = GenerateAnonymousOptions();
                Analytics.Client.Identify(null, traits, options);
            });
        }

        #endregion



        #region Screen View
        public void ScreenView(string pageName)
        {
            ExecuteMethod(nameof(ScreenView), () =>
            {
                // An empty page name is dropped silently and no screen call is made.
                if (string.IsNullOrEmpty(pageName))
                {
                    return;
                }

                // This follows the same user-versus-anonymous split as TrackEvent: a signed-in
                // user uses DefaultOptions, and everyone else gets fresh anonymous options.
                if (!string.IsNullOrEmpty(UserId))
                {
                    Analytics.Client.Screen(UserId, pageName, DefaultOptions);
                }
                else
                {
                    var options = GenerateAnonymousOptions();
                    Analytics.Client.Screen(null, pageName, options);
                }
            });
        }
        #endregion

        #region Track
        /// <summary>
        /// This is the common sink for every Track* method in this class. A null properties
        /// argument is passed straight to the client.
        /// </summary>
        public void TrackEvent(string eventName, Dictionary<string, object> properties = null)
        {
            ExecuteMethod(nameof(TrackEvent), () =>
            {
                if (!string.IsNullOrEmpty(UserId))
                {
                    Analytics.Client.Track(UserId, eventName, properties, DefaultOptions);
                }
                else
                {
                    var options = GenerateAnonymousOptions();
                    Analytics.Client.Track(null, eventName, properties, options);
                }
            });
        }

        /// <summary>
        /// Changes the caller's options object in place: its context is replaced by the shared
        /// Context when one exists. The anonymous ID is added only when no user is signed in.
        /// </summary>
        public void TrackEventWithOptions(string eventName, Dictionary<string, object> properties, Options options)
        {
            ExecuteMethod(nameof(TrackEventWithOptions), () =>
            {

                // Pass options object through default object
                if (Context != null)
                {
                    options.SetContext(Context);
                }

                if (!string.IsNullOrEmpty(UserId))
                {
                    Analytics.Client.Track(UserId, eventName, properties, options);
                }
                else
                {
                    options.SetAnonymousId(_anonymousID);
                    Analytics.Client.Track(null, eventName, properties, options);
                }
            });
        }
        #endregion

        #region Mission & Actions

        /// <summary>
        /// The properties match TrackMissionOpened and TrackMissionSkipped, so the three events can
        /// be compared key for key.
        /// </summary>
        public void TrackMissionStarted(MissionSlim mission)
        {
            ExecuteMethod(nameof(TrackMissionStarted), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    //Required Properties
                    eventProperties.Add("action_count", mission.action_count);
                    eventProperties.Add("brand_id", mission.brand_id);

                    //Has Cover - true if caption exists
                    bool hasCover = !string.IsNullOrEmpty(mission.mission_caption);
                    eventProperties.Add("has_cover", hasCover);

                    //Unique Mission ID
                    eventProperties.Add("mission_id", mission.mission_id);

                    //Mission Kind
                    eventProperties.Add("mission_kind", mission.mission_kind.ToString());

                    //Monadic Variant Quantity
                    if (mission.mission_kind == MissionKind.splittesting &&
                        mission.monadic_variants != null)
                    {
                        eventProperties.Add("monadic_variant_quantity", mission.monadic_variants.Length);
                    }

                    // Points Available - Total sum of all actions in mission
                    eventProperties.Add("points_available", mission.points);

                    TrackEvent("Mission Started", eventProperties);
                }
            });
        }

        /// <summary>
        /// This is a smaller set than Mission Started: there is no has_cover or variant count, and
        /// the points go out as points_earned.
        /// </summary>
        public void TrackMissionCompleted(MissionSlim mission)
        {
            ExecuteMethod(nameof(TrackMissionCompleted), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("action_count", mission.action_count);
                    eventProperties.Add("brand_id", mission.brand_id);
                    eventProperties.Add("mission_id", mission.mission_id);
                    eventProperties.Add("mission_kind", mission.mission_kind.ToString());
                    eventProperties.Add("points_earned", mission.points);

                    TrackEvent("Mission Completed", eventProperties);
                }
            });
        }

        public void TrackMissionSkipped(MissionSlim mission)
        {
            ExecuteMethod(nameof(TrackMissionSkipped), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("action_count", mission.action_count);
                    eventProperties.Add("brand_id", mission.brand_id);

                    //Has Cover - true if caption exists
                    bool hasCover = !string.IsNullOrEmpty(mission.mission_caption);
                    eventProperties.Add("has_cover", hasCover);
                    eventProperties.Add("mission_id", mission.mission_id);
                    eventProperties.Add("mission_kind", mission.mission_kind.ToString());

                    if (mission.mission_kind == MissionKind.splittesting &&
                       mission.monadic_variants != null)
                    {
                        eventProperties.Add("monadic_variant_quantity", mission.monadic_variants.Length);
                    }

                    eventProperties.Add("points_available", mission.points);

                    TrackEvent("Mission Skipped", eventProperties);
                }
            });
        }

        /// <summary>
        /// Builds one event per action. The points value depends on how many actions the mission
        /// has.
        /// </summary>
        public void TrackActionStarted(MissionSlim mission, ActionSlim action)
        {
            ExecuteMethod(nameof(TrackActionStarted), () =>
            {
                int pointsAvailable = 0;

                // A mission with a single action reports the whole mission's points. Otherwise the
                // action's own points_extra is used. For example, action_count 1 with points 50
                // gives 50, and action_count 3 gives action.points_extra.
                if (mission.action_count == 1)
                {
                    //Grab mission points
                    pointsAvailable = mission.points;
                }
                else
                {
                    // Grab sum extra range
                    pointsAvailable = action.points_extra;
                }

                var eventProperties = new Dictionary<string, object>();
                {
                    //Required Properties
                    eventProperties.Add("action_id", action.action_id);
                    eventProperties.Add("action_kind", action.action_kind.ToString());
                    eventProperties.Add("brand_id", mission.brand_id);

                    // grid_kind is read through action.grid for grid actions only. Other kinds
                    // leave the key out.
                    if (action.action_kind == ActionKind.grid)
                    {
                        eventProperties.Add("grid_kind", action.grid.grid_kind.ToString());
                    }

                    eventProperties.Add("mission_id", mission.mission_id);

                    // Only the first monadic variant's ID is recorded, and only when the array has
                    // at least one entry.
                    if (action.action_kind == ActionKind.splittesting &&
                        action.monadic_variants != null &&
                        action.monadic_variants.Length > 0)
                    {
                        eventProperties.Add("monadic_variant_id", action.monadic_variants[0].monadic_variant_id.ToString());
                    }

                    //Record MC specific details
                    if (action.action_kind == ActionKind.multiplechoice && action.multiple_choice != null)
                    {
                        //Image Answers
                        eventProperties.Add("image_answers", action.multiple_choice.image_answers);

                        //Multiple Choice Kind
                        eventProperties.Add("multiple_choice_kind", action.multiple_choice.multiple_choice_kind.ToString());
                    }

                    eventProperties.Add("passive_preroll_enabled", action.passive_preroll_enabled);
                    eventProperties.Add("points_available", pointsAvailable);

                    TrackEvent("Action Started", eventProperties);
                }
            });
        }

        /// <summary>
        /// Shares the action keys of TrackActionStarted but sends no points, preroll flag or
        /// image_answers.
        /// </summary>
        public void TrackActionCompleted(MissionSlim mission, ActionSlim action)
        {
            ExecuteMethod(nameof(TrackActionCompleted), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    //Required Properties
                    eventProperties.Add("action_id", action.action_id);
                    eventProperties.Add("action_kind", action.action_kind.ToString());
                    eventProperties.Add("brand_id", mission.brand_id);

                    if (action.action_kind == ActionKind.grid)
                    {
                        eventProperties.Add("grid_kind", action.grid.grid_kind.ToString());
                    }

                    eventProperties.Add("mission_id", mission.mission_id);

                    //Track ID of moandic variant.
                    if (action.action_kind == ActionKind.splittesting &&
                        action.monadic_variants != null &&
                        action.monadic_variants.Length > 0)
                    {
                        eventProperties.Add("monadic_variant_id", action.monadic_variants[0].monadic_variant_id.ToString());
                    }

                    //Record what kind of Multiple Choice was completed
                    if (action.action_kind == ActionKind.multiplechoice &&
                        action.multiple_choice != null)
                    {
                        eventProperties.Add("multiple_choice_kind", action.multiple_choice.multiple_choice_kind.ToString());
                    }

                    TrackEvent("Action Completed", eventProperties);
                }
            });
        }

        /// <summary>
        /// This builds the same property set as TrackMissionStarted under a different event name.
        /// </summary>
        public void TrackMissionOpened(MissionSlim mission)
        {
            ExecuteMethod(nameof(TrackMissionOpened), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    //Required Properties
                    eventProperties.Add("action_count", mission.action_count);
                    eventProperties.Add("brand_id", mission.brand_id);

                    //Has Cover - true if caption exists
                    bool hasCover = !string.IsNullOrEmpty(mission.mission_caption);
                    eventProperties.Add("has_cover", hasCover);
                    eventProperties.Add("mission_id", mission.mission_id);
                    eventProperties.Add("mission_kind", mission.mission_kind.ToString());

                    //Monadic Variant Quantity
                    if (mission.mission_kind == MissionKind.splittesting &&
                        mission.monadic_variants != null)
                    {
                        eventProperties.Add("monadic_variant_quantity", mission.monadic_variants.Length);
                    }

                    // Points Available
                    eventProperties.Add("points_available", mission.points);

                    TrackEvent("Mission Opened", eventProperties);
                }
            });
        }

        /// <summary>
        /// Leaves out has_cover and the variant count, unlike the Opened and Started events.
        /// </summary>
        public void TrackMissionClosed(MissionSlim mission)
        {
            ExecuteMethod(nameof(TrackMissionClosed), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    //Required Properties
                    eventProperties.Add("action_count", mission.action_count);
                    eventProperties.Add("brand_id", mission.brand_id);

                    //Unique Mission ID
                    eventProperties.Add("mission_id", mission.mission_id);

                    //Mission Kind
                    eventProperties.Add("mission_kind", mission.mission_kind.ToString());

                    //Points Available - Total sum of all actions in mission
                    eventProperties.Add("points_available", mission.points);

                    TrackEvent("Mission Closed", eventProperties);
                }
            });
        }

        /// <summary>
        /// The asset_id key is always added, and its value is null when the action has no preroll.
        /// </summary>
        public void TrackMediaOpened(MissionSlim mission, ActionSlim action, Boolean isOnQuestion)
        {
            ExecuteMethod(nameof(TrackMediaOpened), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("action_id", action.action_id);
                    eventProperties.Add("action_kind", action.action_kind.ToString());
                    eventProperties.Add("asset_id", action.preroll?.asset_id);

                    //Can NOT have empty values
                    if (!string.IsNullOrEmpty(action.preroll_body))
                    {
                        eventProperties.Add("asset_url", action.preroll_body);
                    }

                    eventProperties.Add("brand_id", mission.brand_id);
                    eventProperties.Add("is_on_question", isOnQuestion);
                    eventProperties.Add("mission_id", (mission.mission_id));
                    eventProperties.Add("preroll_kind", action.preroll_kind.ToString());

                    TrackEvent("Media Opened", eventProperties);
                }
            });
        }

        /// <summary>
        /// This carries the same keys as Media Opened except is_on_question.
        /// </summary>
        public void TrackMediaClosed(MissionSlim mission, ActionSlim action)
        {
            ExecuteMethod(nameof(TrackMediaClosed), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("action_id", (action.action_id));
                    eventProperties.Add("action_kind", action.action_kind.ToString());
                    eventProperties.Add("brand_id", (mission.brand_id));
                    eventProperties.Add("asset_id", action.preroll?.asset_id);

                    //Can NOT have empty value
                    if (!string.IsNullOrEmpty(action.preroll_body))
                    {
                        eventProperties.Add("asset_url", action.preroll_body);
                    }

                    eventProperties.Add("preroll_kind", action.preroll_kind.ToString());
                    eventProperties.Add("mission_id", mission.mission_id);

                    TrackEvent("Media Closed", eventProperties);
                }
            });
        }

        #endregion

        #region Sign In

        /// <summary>
        /// The order matters: "Signed In" is tracked before Identify, so it goes under whatever
        /// UserId holds at that moment, or anonymously if no current user is set yet. The Identify
        /// call then links the given userId with the anonymous ID.
        /// </summary>
        public void TrackSignInAndIdentify(string userId, AuthProvider authProvider, string email)
        {
            ExecuteMethod(nameof(TrackSignInAndIdentify), () =>
            {
                Dictionary<string, object> eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("method", authProvider.ToString());
                    TrackEvent("Signed In", eventProperties);

                    Dictionary<string, object> identifyTraits = new Dictionary<string, object>();

                    // Sends empty traits with the anonymous ID attached, and does nothing if
                    // userId is empty.
                    Identify(userId, identifyTraits, true);
                }
            });
        }

        /// <summary>
        /// Both message keys are always present, even when their values are null.
        /// </summary>
        public void TrackSignInError(AuthProvider authProvider, ErrorSource errorSource, string errorMessage = null, string errorUiMessage = null)
        {
            ExecuteMethod(nameof(TrackSignInError), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("method", authProvider.ToString());

                    eventProperties.Add("error_source", errorSource.ToString());

                    eventProperties.Add("error_message", errorMessage);

                    eventProperties.Add("error_ui_message", errorUiMessage);

                    TrackEvent("Sign In Error", eventProperties);
                }
            });
        }
        #endregion

        #region Promo Code
        /// <summary>
        /// The promo code is sent as entered.
        /// </summary>
        public void TrackPromoCodeSubmitted(string promoCode)
        {
            ExecuteMethod(nameof(TrackPromoCodeSubmitted), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("promo_code", promoCode);
                    TrackEvent("Promo Code Submitted", eventProperties);
                }
            });
        }

        #endregion

        #region Rewards

        // Occurs when the Redeem Page is viewed.
        public void TrackRewardOrderViewed(RedeemCardItem redeemCardItem)
        {
            ExecuteMethod(nameof(TrackRewardOrderViewed), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("points_cost", redeemCardItem.PointsRequired);
                    eventProperties.Add("retailer", redeemCardItem.Brand);

                    //Last 4 digits of reward id = Amount in dollar
                    eventProperties.Add("reward_id", redeemCardItem.RewardId);

                    eventProperties.Add("reward_category", redeemCardItem.Kind.ToString());

                    //Dollar Amount of card
                    eventProperties.Add("reward_value", redeemCardItem.RewardValue);

                    TrackEvent("Reward Order Viewed", eventProperties);
                }
            });
        }

        /// <summary>
        /// The caller chooses the event name. This is the shared shape for error events that have
        /// no extra properties.
        /// </summary>
        public void TrackErrorEvent(string errorEventName, ErrorSource errorSource, string erroMessage, string errorUiMessage)
        {
            ExecuteMethod(nameof(TrackErrorEvent), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("error_message", erroMessage);

                    eventProperties.Add("error_ui_message", errorUiMessage);

                    eventProperties.Add("error_source", errorSource.ToString());

                    TrackEvent(errorEventName, eventProperties);
                }
            });
        }

        // Redeem Event.
        public void TrackRewardOrderSubmitted(RedeemCardItem redeemCardItem)
        {
            ExecuteMethod(nameof(TrackRewardOrderSubmitted), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("points_cost", redeemCardItem.PointsRequired);
                    eventProperties.Add("retailer", redeemCardItem.Brand);

                    //Last 4 digits of reward id = Amount in dollar
                    eventProperties.Add("reward_id", redeemCardItem.RewardId);

                    eventProperties.Add("reward_category", redeemCardItem.Kind.ToString());

                    //Dollar Amount of card
                    eventProperties.Add("reward_value", redeemCardItem.RewardValue);

                    TrackEvent("Reward Order Submitted", eventProperties);
                }
            });
        }

        #endregion

        #region Verification

        //This is fired when the user successfully completes the validation.
        public void TrackVerificationSubmitted(VerificationKind verificationKind, string verificationID = null)
        {
            ExecuteMethod(nameof(TrackVerificationSubmitted), () =>
            {
                // verification_id is added only when it is non-empty. error_message in
                // TrackVerificationError has no such check.
                var eventProperties = new Dictionary<string, object>();
                {
                    // Can NOT have empty values
                    if (!string.IsNullOrEmpty(verificationID))
                    {
                        eventProperties.Add("verification_id", verificationID);
                    }

                    eventProperties.Add("verification_kind", verificationKind.ToString());

                    TrackEvent("Account Verification Submitted", eventProperties);
                }
            });
        }

        //This is fired when the user gets an error during the validation.
        public void TrackVerificationError(
            VerificationKind verificationKind,
            string errorMessage,
            ErrorSource errorSource,
            string errorUIMessage,
            string verificationID = null)
        {
            ExecuteMethod(nameof(TrackVerificationError), () =>
            {
                // The optional fields verification_id and error_ui_message are left out when
                // empty. error_message, verification_kind and error_source are always sent.
                var eventProperties = new Dictionary<string, object>();
                {
                    // Can NOT have empty values
                    if (!string.IsNullOrEmpty(verificationID))
                    {
                        eventProperties.Add("verification_id", verificationID);
                    }

                    // Can NOT have empty values
                    if (!string.IsNullOrEmpty(errorUIMessage))
                    {
                        eventProperties.Add("error_ui_message", errorUIMessage);
                    }

                    eventProperties.Add("error_message", errorMessage);

                    eventProperties.Add("verification_kind", verificationKind.ToString());

                    eventProperties.Add("error_source", errorSource.ToString());

                    TrackEvent("Account Verification Error", eventProperties);
                }
            });
        }

        #endregion

        #region Core App Features

        // Fires when they check to see the prompt, before they interact.
        public void TrackReviewPopUpViewed(string title, string messageBody, string positiveActionText, string negativeActionText, string dismissForeverText)
        {
            // The dismiss text is optional and its key is left out when empty. The other four
            // texts are always sent, even if null.
            ExecuteMethod(nameof(TrackReviewPopUpViewed), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("title", title);

                    eventProperties.Add("positive_action_text", positiveActionText);

                    eventProperties.Add("negative_action_text", negativeActionText);

                    eventProperties.Add("body", messageBody);

                    // The property key keeps its existing spelling, and events already recorded
                    // under that key depend on it.
                    if (!String.IsNullOrEmpty(dismissForeverText))
                    {
                        eventProperties.Add("permamently_disable_text", dismissForeverText);
                    }

                    TrackEvent("Review Popup Viewed", eventProperties);
                }
            });
        }

        // Fires when takes an action
        public void TrackReviewPopUpTapped(
            string title,
            string messageBody,
            string positiveActionText,
            string negativeActionText,
            string dismissForeverText,
            string action)
        {
            // Sends the same keys as Review Popup Viewed, plus the action the user chose under
            // action_type.
            ExecuteMethod(nameof(TrackReviewPopUpTapped), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("title", title);

                    eventProperties.Add("action_type", action);

                    eventProperties.Add("positive_action_text", positiveActionText);

                    eventProperties.Add("negative_action_text", negativeActionText);

                    eventProperties.Add("body", messageBody);

                    if (!String.IsNullOrEmpty(dismissForeverText))
                    {
                        eventProperties.Add("permamently_disable_text", dismissForeverText);
                    }

                    TrackEvent("Review Popup Tapped", eventProperties);
                }
            });
        }

        #endregion

        #region Core Navigation

        /// <summary>
        /// The count passed in is sent as actions_available.
        /// </summary>
        public void TrackDashboardViewed(int activeTilesCount)
        {
            ExecuteMethod(nameof(TrackDashboardViewed), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("actions_available", activeTilesCount);

                    TrackEvent("Dashboard Viewed", eventProperties);
                }
            });
        }
        #endregion

        #region Profile

        /// <summary>
        /// Sends the event first and then identifies with the current UserId. With no signed-in
        /// user, the event still goes out anonymously but Identify drops the traits.
        /// </summary>
        public void TrackProfileUpdated(Dictionary<string, object> traits)
        {
            ExecuteMethod(nameof(TrackProfileUpdated), () =>
            {
                TrackEvent("Profile Updated");
                Identify(UserId, traits);
            });
        }
        #endregion

        #region App Specific

        /// <summary>
        /// Puts both the new user ID and the current anonymous ID in the event properties, so the
        /// event itself records the link between them.
        /// </summary>
        public void TrackSignedUp(string userId)
        {
            ExecuteMethod(nameof(TrackSignedUp), () =>
            {
                var eventProperties = new Dictionary<string, object>();
                {
                    eventProperties.Add("user_id", userId);
                    eventProperties.Add("anonymous_id", _anonymousID);
                    TrackEvent("Signed Up", eventProperties);
                }
            });
        }

        /// <summary>
        /// Updates the user's points_available trait. Nothing is sent when no user is signed in,
        /// because UserId is then empty.
        /// </summary>
        public void IdentifyWithPoints(int totalPoints)
        {
            ExecuteMethod(nameof(IdentifyWithPoints), () =>
            {
                var traits = new Dictionary<string, object>();
                {
                    traits.Add("points_available", totalPoints);
                }

                Identify(UserId, traits);
            });
        }

        /// <summary>
        /// This event carries no properties.
        /// </summary>
        public void TrackShareReferralTapped()
        {
            ExecuteMethod(nameof(TrackShareReferralTapped), () =>
            {
                TrackEvent("Referral Button Tapped");
            });
        }

        #endregion

        //Helper method to ensure that an anonymous identifier is present on tracking calls
        private Options GenerateAnonymousOptions()
        {
            // Builds a new Options on every call, so options prepared for one event are never
            // shared with another. The context is attached only when Initialize has set it.
            return ExecuteFunction(nameof(GenerateAnonymousOptions), () =>
            {
                var options = new Options();
                options.SetAnonymousId(_anonymousID);

                if (Context != null)
                {
                    options.SetContext(Context);
                }

                return options;
            });
        }
    }
}
