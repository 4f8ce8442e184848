/*
 * Groups message-name string constants under the nested App and Database classes.
 */
namespace Norrotec.Native.Models.App
{
    public static class Messages
    {
        public static class App
        {
            /// <summary>
            /// Because each value is const, it is copied into the calling code at compile time, so
            /// changing one requires rebuilding every assembly that uses it.
            /// </summary>
            public const string POINTS_CHANGED = "PointsChanged";
            public const string APPLE_SIGNIN = "AppleSignIn";
            /// <summary>
            /// Code compares the string, not the constant name, and this string reads
            /// PushNotificationGranted, in the singular.
            /// </summary>
            public const string PUSH_NOTIFICATIONS_GRANTED = "PushNotificationGranted";
            public const string PUSH_NOTIFICATIONS_DENIED = "PushNotificationDenied";
            public const string INSTANT_VERIFICATION_COMPLETED = "InstantVerificationCompleted";
            public const string MANUAL_VERIFICATION_COMPLETED = "ManualVerificationCompleted";
            public const string ACTIVE_TILES_COUNT_CHANGED = "ActiveTilesCountChanged";
            public const string REFERRAL_LINK_GENERATION_SUCCESS = "ReferralLinkGenerationSuccess";
            public const string REFERRAL_LINK_GENERATION_ERROR = "ReferralLinkGenerationError";
            /// <summary>
            /// Its string value is ReferralDataInitialized, which is shorter than the constant
            /// name.
            /// </summary>
            public const string REFERRAL_TABLE_DATA_INITIALIZED = "ReferralDataInitialized";
        }
        public static class Database
        {
            public const string MISSIONS_RETRIEVED = "MissionsRetrieved";
        }
    }
}
