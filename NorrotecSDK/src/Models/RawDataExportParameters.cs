using System;
using System.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// parameters block format for raw export request
    /// </summary>
    public class RawDataExportParameters
    {
        /// <summary>
        /// eport a specifc mission, may be specified with an action too
        /// </summary>
        public Guid? mission_id { get; set; }

        /// <summary>
        /// export a specific sampling
        /// </summary>
        public Guid? sampling_id { get; set; }

        /// <summary>
        /// export a specific action within a survei mission
        /// </summary>
        public Guid? action_id { get; set; }

        /// <summary>
        /// export a specific brand
        /// </summary>
        public Guid? brand_id { get; set; }

        /// <summary>
        /// export wide format if true, long if false
        /// </summary>
        public bool is_wide_export { get; set; }

		/// <summary>
		/// expand multiple choice single responses into 1/0's
		/// </summary>
		public bool expand_mc_single { get; set; }

		/// <summary>
		/// if true show emails
		/// </summary>
		public bool? email { get; set; }

        /// <summary>
        /// keyword filter
        /// </summary>
        public string keyword { get; set; }

        /// <summary>
        /// min age filter
        /// </summary>
        public int? age_min { get; set; }

        /// <summary>
        /// max age filter
        /// </summary>
        public int? age_max { get; set; }

        /// <summary>
        /// gender filter
        /// </summary>
        public Gender? gender { get; set; }

		/// <summary>
		/// submitted date min filter
		/// </summary>
		public DateTime? submitted_start_utc { get; set; }

		/// <summary>
		/// submitted date max filter
		/// </summary>
		public DateTime? submitted_end_utc { get; set; }
        /// <summary>
        /// the data export locale this export was created with
        /// </summary>
        public string locale { get; set; }

		/// <summary>
		/// anonymize respondents
		/// </summary>
		public bool anonymize_respondents { get; set; }

		/// <summary>
		/// anonymize response id
		/// </summary>
		public bool anonymize_response_ids { get; set; }

        /// <summary>
        /// include media links in csv
        /// </summary>
        public bool include_media { get; set; }

        /// <summary>
        /// export version, if needed
        /// </summary>
        public string export_version { get; set; }
        /// <summary>
        /// whether global shaping is enforced
        /// </summary>
        public bool enforce_shaping { get; set; }

        /// <summary>
        /// limit the export to these responses
        /// </summary>
        public Guid[] action_response_ids { get; set; }

        /// <summary>
        /// include the segment id or segment name in the response
        /// </summary>
        public bool? include_segments { get; set; }

        /// <summary>
        /// Spam sets completed to false in export
        /// </summary>
        public bool spam_sets_completed_to_false { get; set; }

        /// <summary>
        /// Include trimmed responses in export
        /// </summary>
        public bool include_trimmed { get; set; }

        /// <summary>
        /// set with stamp utc from response
        /// </summary>
        public DateTime? stamp_utc { get; set; }
        /// <summary>
        /// include device info full response
        /// </summary>
        public bool include_device { get; set; }

        /// <summary>
        /// include legal consent fields
        /// </summary>
        public bool include_legal_consent { get; set; }

        /// <summary>
        /// set column value for spam to 1 or 0 for no filter
        /// </summary>
        public bool spam_is_shown { get; set; }
    }
}
