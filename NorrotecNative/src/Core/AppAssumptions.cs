/*
 * Holds the app's fixed configuration. It has two API base addresses that depend on the
 * environment and are set at runtime, and constants for outside services, web pages, phone
 * verification, profile choices and attribution ids. The static constructor selects production
 * before either address is first read. SetFromPreferences or SetProductionMode can later switch
 * the environment, and each call recomputes both addresses together.
 */
using System;
using System.Collections.Generic;
using Norrotec.Native.Core.AppPreferences;
using Xamarin.Forms;

namespace Norrotec.Native.Core
{
    /// <summary>
    /// The app's fixed settings. API_URL and URL_SEGMENT_API follow the environment chosen by
    /// SetProductionMode; the setting NORROTEC_API_URL (an environment variable), when set, points
    /// both at that server instead. Keys for outside services are placeholders.
    /// </summary>
    public static class AppAssumptions
    {
        /// <summary>
        /// Runs before any static property is first read, so API_URL and URL_SEGMENT_API are never
        /// read unset, and production applies until a later switch.
        /// </summary>
        static AppAssumptions()
        {
            SetProductionMode(true);
        }

        /// <summary>
        /// Records the requested mode only, and it keeps that value even when NORROTEC_API_URL
        /// replaces both addresses.
        /// </summary>
        public static bool IsProduction { get; private set; }

        public static string API_URL { get; private set; }

        /// <summary>
        /// Base address of the Segment personas route; ends with a slash, the app requests
        /// "personas/{user_id}" relative to it.
        /// </summary>
        public static string URL_SEGMENT_API { get; private set; }

        const string PRODUCTION_API_URL = "https://api.norrotec.example/api";
        const string DEVELOPMENT_API_URL = "https://api.dev.norrotec.example/api";
        const string PRODUCTION_SEGMENT_API_URL = "https://profiles.norrotec.example/segment/";
        const string DEVELOPMENT_SEGMENT_API_URL = "https://profiles.dev.norrotec.example/segment/";

        public static void SetProductionMode(bool isProduction)
        {
            IsProduction = isProduction;
            // Both addresses come from the same flag, so the main API and the Segment route always
            // point at one environment.
            API_URL = isProduction ? PRODUCTION_API_URL : DEVELOPMENT_API_URL;
            URL_SEGMENT_API = isProduction ? PRODUCTION_SEGMENT_API_URL : DEVELOPMENT_SEGMENT_API_URL;

            // The variable is read again on every call, so switching modes later never drops the
            // override while it stays set.
            var apiUrl = Environment.GetEnvironmentVariable("NORROTEC_API_URL");
            if (!string.IsNullOrWhiteSpace(apiUrl))
            {
                // Trailing slashes are trimmed so the appended segment path has no double slash.
                // For example, a value ending in "api/" gives an API_URL ending in "api" and a
                // Segment address ending in "api/segment/".
                API_URL = apiUrl.TrimEnd('/');
                URL_SEGMENT_API = API_URL + "/segment/";
            }
        }

        /// <summary>
        /// Applies the environment stored by the environment switch (ApiChoicePopup); none stored
        /// counts as production.
        /// </summary>
        public static void SetFromPreferences()
        {
            // The stored choice is read again on each call, so calling this after the popup saves
            // applies the new environment at once.
            SetProductionMode(AppPreferencesUtility.IsProductionEnvironment());
        }

        public const string INTERNAL_APP_NAME = "NorrotecNative";
        public const string APP_PREFERENCES_FILENAME = "app_preferences.json";

        // Outside services (placeholders)
        public const string APPCENTER_ANDROID_SECRET = "00000000-0000-0000-0000-000000000000";
        public const string APPCENTER_IOS_SECRET = "00000000-0000-0000-0000-000000000000";
        public const string SEGMENT_ANDROID_API_KEY = "segment-android-placeholder";
        public const string SEGMENT_IOS_API_KEY = "segment-ios-placeholder";
        public const string BRAZE_ANDROID_API_KEY = "braze-android-placeholder";
        public const string BRAZE_CUSTOM_ENDPOINT = "sdk.braze.norrotec.example";
        /// <summary>
        /// Given in seconds, unlike the verification resend threshold below, which is in minutes.
        /// </summary>
        public const int BRAZE_IN_APP_MESSAGE_TRIGGER_INTERVAL_SECONDS = 5;
        public const string FIREBASE_MESSAGING_SENDER_ID = "000000000000";
        public const string APPSFLYER_KEY = "appsflyer-placeholder";
        public const string APPSFLYER_ONELINK_TEMPLATE_ID = "onelink-placeholder";
        public const string GOOGLE_ANALYTICS_APPID = "google-analytics-appid-placeholder";
        public const string GOOGLE_ANALYTICS_TRACKINGID_PROD = "UA-00000000-0";
        public const string RECAPTCHA_SITE_KEY = "recaptcha-site-key-placeholder";
        public const string RECAPTCHA_DOMAIN = "https://www.norrotec.example";
        public const string ANDROID_PLAYSTORE_INTENT_URL = "market://details?id=com.norrotec.native";

        // Web pages
        public const string URL_SUPPORT_VERIFICATIONS = "https://support.norrotec.example/verifications";
        public const string URL_SUPPORT_REFERRALS = "https://support.norrotec.example/referrals";
        public const string URL_REFERRAL_PROGRAM_TERMS = "https://www.norrotec.example/referral-terms";
        public const string URL_PROFILE_LOCK_INFORMATION = "https://support.norrotec.example/profile-lock";
        /// <summary>{0} login token, {1} api key, {2} page to open after the login.</summary>
        public const string URL_MOBILE_LOGIN_TOKEN_APIKEY = "https://www.norrotec.example/mobile-login?token={0}&api_key={1}";
        public const string URL_MOBILE_LOGIN_TOKEN_APIKEY_REDIRECT = "https://www.norrotec.example/mobile-login?token={0}&api_key={1}&redirect={2}";
        /// <summary>
        /// A relative path, unlike the full addresses around it.
        /// </summary>
        public const string URL_REWARD_STATUS = "rewards/status";
        public const string WEB_REDIRECT_KEY_TAPS = "taps";
        public const string WEB_REFERRAL_DEEPLINK = "https://www.norrotec.example/referral";
        public const string OG_IMAGE_URL = "https://www.norrotec.example/images/og-image.png";
        /// <summary>A web page whose address contains this closes the in-app browser.</summary>
        public const string CLOSE_URL_SUBSTRING = "close_webview";

        // Phone verification
        public static readonly Dictionary<string, string> PHONE_NUMBER_COUNTRY_CODE = new Dictionary<string, string>
        {
            { "US", "+1" },
        };
        /// <summary>
        /// Holds the same code as the "US" entry of the dictionary above.
        /// </summary>
        public const string DEFAULT_US_PHONE_COUNTRY_CODE = "+1";
        public const int PHONE_VERIFICATION_CODE_RESEND_THRESHOLD_MINUTES = 1;

        public const int MAX_API_RETRIES = 3;

        // Profile
        public const int DEFAULT_NUM_DAYS_EDIT_PROFILE = 30;
        /// <summary>
        /// Kept as strings because the last choice, "5+", is not a plain number.
        /// </summary>
        public static readonly List<string> PROFILE_CHILD_SEGMENT_VALUES = new List<string> { "1", "2", "3", "4", "5+" };
        public const int MAX_CHILDREN_BEFORE_ALLOWING_DELETE = 1;

        /// <summary>
        /// An opaque colour, since the hex string has six digits and no alpha part.
        /// </summary>
        public static readonly Color PreRollLinkPageBackgroundColor = Color.FromHex("#242133");

        // User attributions the dashboard reads
        public const string THIRD_PARTY_SURVEY_OPT_IN_ATTRIBUTION_ID = "third_party_survey_opt_in";
        /// <summary>
        /// This id uses the plural "surveys" and differs from the opt-in id above, so the two keys
        /// are separate attributions.
        /// </summary>
        public const string THIRD_PARTY_SUUVEYS_ENABLED_ATTRIBUTION_ID = "third_party_surveys_enabled";
    }
}
