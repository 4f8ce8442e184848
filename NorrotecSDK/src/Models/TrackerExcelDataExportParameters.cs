using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Tracker excel data export request parameters
    /// </summary>
    public class TrackerExcelDataExportParameters
    {
        /// <summary>
        /// brand id
        /// </summary>
        public Guid brand_id { get; set; }

        /// <summary>
        /// Tracker id
        /// </summary>
        public Guid tracker_id { get; set; }

        /// <summary>
        /// Wave mission id(s) to filter on
        /// </summary>
        public Guid?[] wave_mission_ids { get; set; }

        /// <summary>
        /// Action id to filter on (optional)
        /// </summary>
        public Guid? action_id { get; set; }

        /// <summary>
        /// Whether is a wide export
        /// </summary>
        public bool is_wide_export { get; set; }

        /// <summary>
        /// expand mc single (skips assessment) (optional)
        /// </summary>
        public bool expand_mc_single { get; set; }

        /// <summary>
        /// email address to filter by (optional)
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// Phrase filter. Only action_responses that contain all money quotes contain at least one word from this phrase will be returned. (optional)
        /// </summary>
        public string keyword { get; set; }

        /// <summary>
        /// Minimum age of respondent (link to the profile id) (optional)
        /// </summary>
        public int? age_min { get; set; }

        /// <summary>
        /// Maximum age of respondent (link to the profile id) (optional)
        /// </summary>
        public int? age_max { get; set; }

        /// <summary>
        /// Gender of respondent (link to the profile id) (optional)
        /// </summary>
        public Gender? gender { get; set; }

        /// <summary>
        /// Start time of when the mission_response was submitted (optional)
        /// </summary>
        public DateTime? submitted_start_utc { get; set; }

        /// <summary>
        /// End time of when the mission_response was submitted (optional)
        /// </summary>
        public DateTime? submitted_end_utc { get; set; }

        /// <summary>
        /// Language code of requested results (optional)
        /// </summary>
        public string locale { get; set; }

        /// <summary>
        /// replace respondent id's and names with user1 user2 etc (optional)
        /// </summary>
        public bool anonymize_respondents { get; set; }

        /// <summary>
        /// Replace money quote ids with random ids (optional)
        /// </summary>
        public bool anonymize_response_ids { get; set; }

        /// <summary>
        /// Include the media attachments (customer photos / videos) (optional)
        /// </summary>
        public bool include_media { get; set; }

        /// <summary>
        /// Free-form version text; null unless set.
        /// </summary>
        public string export_version { get; set; }

        /// <summary>
        /// injects dummy response if sample doesn't match shape / mode parameters (optional)
        /// </summary>
        public bool enforce_shaping { get; set; }

        /// <summary>
        /// list of specific action ids to export (optional)
        /// </summary>
        public Guid[] action_response_ids { get; set; }

        /// <summary>
        /// include the segment labels (optional)
        /// </summary>
        public bool? include_segments { get; set; }

        /// <summary>
        /// forces all spam reporting responses to be not completed. (optional)
        /// </summary>
        public bool spam_sets_completed_to_false { get; set; }

        /// <summary>
        /// excludes trimmed as part of our pagination system. (optional)
        /// </summary>
        public bool include_trimmed { get; set; }

        /// <summary>
        /// total stamped records
        /// </summary>
        public DateTime? stamp_utc { get; set; }

        /// <summary>
        /// includes the devices the mission responses were submitted on. (optional)
        /// </summary>
        public bool include_device { get; set; }

        /// <summary>
        /// for entries that trigger legal consent- show legal consent responses
        /// </summary>
        public bool include_legal_consent { get; set; }

        /// <summary>
        /// for mission wide spam detection that has been marked spam- display those mrids
        /// </summary>
        public bool spam_is_shown { get; set; }

        /// <summary>
        /// Export cleaned or uncleaned data? (optional)
        /// </summary>
        public bool enforce_cleaning { get; set; }

        /// <summary>
        /// Include data cleaning biotic removal columns in the export? (optional)
        /// </summary>
        public bool include_biotic_removals { get; set; }
    }
}
