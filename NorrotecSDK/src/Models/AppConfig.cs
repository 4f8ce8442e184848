/*
 * Holds client settings: refresh intervals in hours, image upload bounds, per-endpoint paging and
 * staleness through EndpointConfig, link strings, color strings and swatches. The constructor
 * fills only the numeric and EndpointConfig values. It leaves the strings, Swatches and
 * verification_kind at their type defaults. GenerateDefault first runs the constructor, then sets
 * the link, color and swatch values on top, so its result carries both groups.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class AppConfig
    {
        /// <summary>
        /// Creates AppConfig with intervals and endpoint settings already configured
        /// </summary>
        public AppConfig()
        {
            // The intervals are in hours: 24 is once a day and 72 is every three days. Account
            // verification is the most frequent, at 8.
            AppConfigIntervalHours = 24;
            AppVersionCheckIntervalHours = 24;
            AccountVerifyIntervalHours = 8;
            TranslationIntervalHours = 72;

            ImageUploadSize_Width = 2048;
            ImageUploadSize_Height = 2048;

            // Widget, Steps and Missions each get a separate EndpointConfig instance with equal
            // values, so changing one does not change the others.
            Widget = new EndpointConfig
            { StaleSeconds = 60, PageSize = 10, ScrollThresholdSize = 100, ScrollThresholdCount = 4 };
            Steps = new EndpointConfig
            { StaleSeconds = 60, PageSize = 10, ScrollThresholdSize = 100, ScrollThresholdCount = 4 };
            Missions = new EndpointConfig
            { StaleSeconds = 60, PageSize = 10, ScrollThresholdSize = 100, ScrollThresholdCount = 4 };
            // 60 * 60 * 24 is 86400 seconds, a one-day stale window, against 60 seconds for the
            // other three endpoints.
            GeneralLists = new EndpointConfig
            { StaleSeconds = 60 * 60 * 24, PageSize = 10, ScrollThresholdSize = 100, ScrollThresholdCount = 4 };

            StaleMissionsSeconds = 90 / 60.0;        // ~1.5 minutes
            // Mission expiry is set directly in seconds, here 90.
            ExpireMissionsInSeconds = 90;
        }

        public int ImageUploadSize_Width { get; set; }
        public int ImageUploadSize_Height { get; set; }

        public int AppConfigIntervalHours { get; set; }
        public int TranslationIntervalHours { get; set; }
        public int AppVersionCheckIntervalHours { get; set; }
        public int AccountVerifyIntervalHours { get; set; }

        public EndpointConfig GeneralLists { get; set; }
        public EndpointConfig Widget { get; set; }
        public EndpointConfig Steps { get; set; }
        public EndpointConfig Missions { get; set; }

        public string feedback_url { get; set; }
        public string privacy_url { get; set; }
        public string terms_url { get; set; }

        public string note_fg { get; set; }
        public string header_bg { get; set; }
        public string mission_bg { get; set; }
        public string tile_bg { get; set; }
        public string footer_bg { get; set; }

        /// <summary>
        /// Swatches stays null after the constructor alone; only GenerateDefault fills it.
        /// </summary>
        public AppSwatch[] Swatches { get; set; }

        [Obsolete("Use ExpireMissionsInSeconds, The value returned by StaleMissionsSeconds is in minutes which is confusing.")]
        public double StaleMissionsSeconds { get; set; }

        public int ExpireMissionsInSeconds { get; set; }

        public VerificationKind verification_kind { get; set; }

        /// <summary>
        /// Returns AppConfig with default Swatches and all other properties already configured 
        /// </summary>
        /// <returns></returns>
        public static AppConfig GenerateDefault()
        {
            // Starting from the constructor means the intervals and EndpointConfig values are
            // already set before the string fields are assigned.
            AppConfig c = new AppConfig();
            c.feedback_url = "https://support.app.example/hc/en-us/requests/new";
            c.privacy_url = "https://app.example/auth/privacy-policy";
            c.terms_url = "https://app.example/auth/terms-of-service";
            c.note_fg = "#828282";
            c.header_bg = "#1E1A32";
            c.footer_bg = "#312C4B";
            c.mission_bg = "#35C9F8";
            c.tile_bg = "#241F3D";

            // There is a single swatch with a background and nine tile colors; its name is left
            // null.
            c.Swatches = new AppSwatch[] {
                new AppSwatch
                {
                    background = "#1E1A32",
                    tiles = new string[] {
                        "#DD3677", "#D8AFFF", "#A7D4FE",
                        "#DB0A5B", "#C485FF", "#62B4FF",
                        "#DB0A5B", "#AB4DFF", "#2F80ED"
                    }
                }
            };

            return c;
        }
    }

    public class AppSwatch
    {
        public string name { get; set; }
        public string background { get; set; }
        public string[] tiles { get; set; }
    }

}
