/*
 * Defines the data shapes for responses to an action: a flat ActionResponseSnapshot, and
 * ActionResponseInfo, which derives from SDKModel through the empty ActionResponseBase.
 * ActionResponseInfo answers two lookups keyed by field name. GetFieldType gives the FieldType for
 * a name and falls back to the base class for names it does not list. The static GetSortField
 * turns a requested sort name into the name to sort on, or into an empty string when sorting by it
 * is not supported. Both read no instance state and match names by exact, case-sensitive string
 * equality, so each case must be spelled exactly as callers pass it.
 */
using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	/// Plain holder that does not derive from SDKModel, so it has no GetFieldType or GetSortField
	/// of its own. It carries response_values and asset_ids as arrays, while ActionResponseInfo
	/// holds a single response_value and has no asset field.
	/// </summary>
	public class ActionResponseSnapshot
	{
		public ActionResponseSnapshot()
		{
		}

		public Guid[] action_setting_ids { get; set; }
		public Guid brand_id { get; set; }
		public Guid action_id { get; set; }
		public Guid action_response_id { get; set; }
		public Guid user_id { get; set; }
		public bool is_trimmed { get; set; }
		public DateTime? deleted_utc { get; set; }
		public DateTime? updated_utc { get; set; }
		public string[] action_setting_pair_ids { get; set; }
		public Guid mission_id { get; set; }
		public DateTime? completed_utc { get; set; }
		public Guid? monadic_variant_id { get; set; }
		public string[] response_values { get; set; }
		public Guid[] asset_ids { get; set; }
		public int? maxdiff_permutation_id { get; set; }
	}

	/// <summary>
	/// Empty layer between SDKModel and ActionResponseInfo; any member added here is inherited by
	/// ActionResponseInfo.
	/// </summary>
	public class ActionResponseBase : SDKModel
	{
		public ActionResponseBase()
		{

		}
	}

	public class ActionResponseInfo : ActionResponseBase
	{
		public ActionResponseInfo()
		{

		}

		/// <summary>
		/// Each virtual property from here through maxdiff_permutation_id has a case in
		/// GetFieldType. The non-virtual properties further down have none there and fall through
		/// to base.GetFieldType.
		/// </summary>
		public virtual Guid action_response_id { get; set; }
		public virtual Guid mission_response_id { get; set; }
		public virtual Guid action_id { get; set; }
		public virtual Guid user_track_id { get; set; }
		public virtual Guid? action_setting_id { get; set; }
		public virtual Guid? user_id_rate { get; set; }
		public virtual Guid? user_id_spam { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid? monadic_variant_id { get; set; }
		public virtual Guid? metric_id_primary { get; set; }
		public virtual Guid? metric_id_secondary { get; set; }
		public virtual Guid? brand_cluster_id_flag { get; set; }
		public virtual Guid? legal_opt_in { get; set; }
		public virtual DateTime? skipped_utc { get; set; }
		public virtual DateTime? started_utc { get; set; }
		public virtual DateTime? completed_utc { get; set; }
		/// <summary>
		/// spam_level, rate_level and publicity_kind are enum-typed, yet GetFieldType reports all
		/// three as FieldType.INT.
		/// </summary>
		public virtual SpamLevel spam_level { get; set; }
		public virtual RateLevel rate_level { get; set; }
		public virtual DateTime? rate_assigned_utc { get; set; }
		public virtual int? sentiment { get; set; }
		public virtual int item_points { get; set; }
		public virtual string item_points_purpose { get; set; }
		public virtual string detected_language { get; set; }
		public virtual string response_display { get; set; }
		public virtual string response_value { get; set; }
		public virtual PublicityKind publicity_kind { get; set; }
		public virtual bool is_trimmed { get; set; }
		public virtual bool is_expected_answer { get; set; }
		public virtual bool is_profile_question { get; set; }
		public virtual bool is_unexpected_answer { get; set; }
		public virtual bool allow_unexpected_answer { get; set; }
		public virtual bool profile_question_processed { get; set; }
		public virtual string metric_value_primary { get; set; }
		public virtual string metric_value_secondary { get; set; }
		public virtual int? maxdiff_permutation_id { get; set; }
		/// <summary>
		/// These arrays have no GetFieldType case. GetFieldType does list key_phrases_json and
		/// key_words_json, names with no property on this class, and reports them as STRING.
		/// </summary>
		public string[] key_phrases { get; set; }
		public string[] key_words { get; set; }
		public string[] word_cloud { get; set; }
		public bool has_started { get; set; }
		public bool has_completed { get; set; }
		public bool has_skipped { get; set; }
		public int user_age { get; set; }
		public Guid? age_group_id { get; set; }

		public ActionResponseAnswer[] answers { get; set; }
		public Guid[] action_setting_ids { get; set; }
		public Guid[] matched_user_attribution_ids { get; set; }
		public UserSimple user_info { get; set; }
		public UserProfile user_profile { get; set; }
        public Guid mission_id { get; set; }

		public bool liked { get; set; }

		public string[] grid_selections { get; set; }
		public int likes { get; set; }
		public int comments { get; set; }
		public string[] action_setting_pair_ids { get; set; }
		public string[] target_flags { get; set; }
		public string[] trim_flags { get; set; }
		public Guid[] brand_profile_answers { get; set; }
		public PipedActionResponse[] piped_answers { get; set; }
		public decimal? video_duration_seconds { get; set; }
		public SpamSummary mission_response_spam_summary { get; set; }
		public bool mission_response_has_completed { get; set; }

		/// <summary>
		/// These two are virtual but have no case in either method below. GetFieldType defers to
		/// the base class for them, and GetSortField returns an empty string.
		/// </summary>
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		/// <summary>
		/// Guids, nullable or not, map to GUID, DateTime? maps to DATETIME, and int, int? and the
		/// enums map to INT. The list also covers names with no property here, such as
		/// spam_verified_utc, device_ip and fingerprint. Any other name, including null, reaches
		/// the default branch, because a string switch matches no case on null.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "action_response_id": return FieldType.GUID;
				case "mission_response_id": return FieldType.GUID;
				case "action_id": return FieldType.GUID;
				case "user_track_id": return FieldType.GUID;
				case "action_setting_id": return FieldType.GUID;
				case "user_id_rate": return FieldType.GUID;
				case "user_id_spam": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "monadic_variant_id": return FieldType.GUID;
				case "metric_id_primary": return FieldType.GUID;
				case "metric_id_secondary": return FieldType.GUID;
				case "brand_cluster_id_flag": return FieldType.GUID;
				case "legal_opt_in": return FieldType.GUID;
				case "skipped_utc": return FieldType.DATETIME;
				case "started_utc": return FieldType.DATETIME;
				case "completed_utc": return FieldType.DATETIME;
				case "spam_level": return FieldType.INT;
				case "spam_verified_utc": return FieldType.DATETIME;
				case "spam_attempt_utc": return FieldType.DATETIME;
				case "language_processed_utc": return FieldType.DATETIME;
				case "language_attempts": return FieldType.INT;
				case "rate_level": return FieldType.INT;
				case "rate_assigned_utc": return FieldType.DATETIME;
				case "sentiment": return FieldType.INT;
				case "item_points": return FieldType.INT;
				case "item_points_purpose": return FieldType.STRING;
				case "detected_language": return FieldType.STRING;
				case "spam_notes": return FieldType.STRING;
				case "device_os": return FieldType.STRING;
				case "device_ip": return FieldType.STRING;
				case "device_agent": return FieldType.STRING;
				case "device_platform_version": return FieldType.STRING;
				case "fingerprint": return FieldType.STRING;
				case "client_app": return FieldType.STRING;
				case "response_display": return FieldType.STRING;
                case "response_value": return FieldType.STRING;
				case "language_processed_log": return FieldType.STRING;
				case "key_phrases_json": return FieldType.STRING;
				case "key_words_json": return FieldType.STRING;
				case "user_attribution_ids_json": return FieldType.STRING;
				case "pos_tags": return FieldType.STRING;
				case "publicity_kind": return FieldType.INT;
				case "is_trimmed": return FieldType.BOOL;
				case "is_expected_answer": return FieldType.BOOL;
				case "is_profile_question": return FieldType.BOOL;
				case "is_unexpected_answer": return FieldType.BOOL;
				case "allow_unexpected_answer": return FieldType.BOOL;
				case "profile_question_processed": return FieldType.BOOL;
                case "metric_value_primary": return FieldType.STRING;
                case "metric_value_secondary": return FieldType.STRING;
                case "allow_unexpected_answer_notes": return FieldType.STRING;
                case "piped_answers_json": return FieldType.STRING;
                case "maxdiff_permutation_id": return FieldType.INT;
                default: return base.GetFieldType(name);
			}
		}

		// Hides base GetSortField to support functions (like likes) and pre-joined entities
		// (such as key_words)
		static new public string GetSortField(string name)
		{
			// There are three outcomes: "likes" is rewritten, every other listed name comes back
			// unchanged, and anything else falls to the checks below. Being static and declared
			// new, this version runs only when the call names ActionResponseInfo; a call through a
			// base type name gets the inherited member.
			switch (name)
			{
				// "likes" becomes the dotted "likes.sort". Passing "likes.sort" directly matches
				// its own case further down and is returned as is.
				case "likes": return name + ".sort";
                case "liked":
                case "action_response_id":
                case "monadic_variant_id":
                case "is_expected_answer":
                case "piped_answers_json":
                case "action_setting_ids":
                case "mission_response_id":
                case "metric_id_secondary":
                case "item_points_purpose":
				case "is_profile_question":
				case "action_id":
				case "sentiment":
				case "device_os":
				case "device_ip":
				case "key_words":
				case "user_info":
				case "user_track_id":
                case "completed_utc":
                case "has_completed":
                case "piped_answers":
				case "action_setting_id":
                case "metric_id_primary":
				case "spam_verified_utc":
				case "language_attempts":
				case "rate_assigned_utc":
				case "detected_language":
				case "user_id_rate":
				case "user_id_spam":
				case "legal_opt_in":
				case "device_agent":
                case "age_group_id":
                case "user_profile":
				case "target_flags":
				case "brand_id":
                case "pos_tags":
				case "user_age":
				case "comments":
				case "brand_cluster_id_flag":
				case "brand_profile_answers":
				case "skipped_utc":
				case "started_utc":
				case "item_points":
                case "fingerprint":
				case "key_phrases":
				case "has_started":
				case "has_skipped":
				case "spam_level":
				case "spam_notes":
				case "rate_level":
				case "client_app":
				case "is_trimmed":
				case "word_cloud":
                case "mission_id":
                case "likes.sort":
				case "trim_flags":
				case "spam_attempt_utc":
				case "response_display":
				case "key_phrases_json":
				case "language_processed_utc":
				case "language_processed_log":
				case "metric_value_secondary":
                case "maxdiff_permutation_id":
                case "video_duration_seconds":
                case "device_platform_version":
                case "allow_unexpected_answer":
                case "action_setting_pair_ids":
				case "response_value":
				case "key_words_json":
				case "publicity_kind":
				case "user_attribution_ids_json":
				case "is_unexpected_answer":
                case "metric_value_primary":
                case "profile_question_processed":
                case "allow_unexpected_answer_notes":
                case "mission_response_spam_summary":
                case "user_id":
                case "answers":
                case "matched_user_attribution_ids":
                case "grid_selections":
                case "mission_response_has_completed":
                return name;
			}

			// Names not listed land here. Null, or a name without a dot such as "patch_utc", gives
			// the empty string, while a dotted name such as "a.b" is passed through. The null test
			// comes first so IndexOf is never called on null.
			if (name == null || name.IndexOf('.') < 0)
				return ""; // Empty string signifies field and sort is not supported

			return name; // Otherwise, name is the sort value (ie - action_setting.key.sort)
		}
	}
}
