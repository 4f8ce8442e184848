/*
 * Describes a member account: the stored columns as virtual properties, plus computed and
 * client-side values as plain properties. It also answers two name-based lookups: GetFieldType
 * gives the FieldType of a column name, and GetSortField gives the field name a search should sort
 * on. GetFieldType is an instance override that hands any name it does not match to the base
 * class. GetSortField is static and needs no instance. Every name this override types is also a
 * known sort name. GetSortField also accepts computed names such as display_name, brands and
 * total_points, which GetFieldType leaves to the base class.
 */
using System;

namespace Norrotec.SDK.Models {
	/// <summary>
	/// Member account model. Besides the stored columns it carries computed or client-side values
	/// (display_name, totals, entitlements array, password_new) that are not listed in
	/// GetFieldType.
	/// </summary>
	public class UserInfo : UserBase { 
		/// <summary>
		/// The constructor sets nothing, so a new instance starts with user_id as Guid.Empty,
		/// strings and nullable values null, bools false, ints 0 and each enum at its zero value.
		/// </summary>
		public UserInfo() { }

        /// <summary>
        /// user_id is the only non-nullable Guid on the class, so an unset id reads as Guid.Empty.
        /// Every other id below is nullable, so an unset link reads as null.
        /// </summary>
        public virtual System.Guid user_id { get; set; }
        public virtual System.Nullable<System.Guid> track_id { get; set; }
        public virtual System.Nullable<System.Guid> country_id { get; set; }
        public virtual System.Nullable<System.Guid> asset_id_profile_photo { get; set; }
        public virtual System.Nullable<System.Guid> brand_id_source { get; set; }
        public virtual System.Nullable<System.Guid> charity_id { get; set; }
        public virtual System.Nullable<System.Guid> user_profile_id { get; set; }
        public virtual System.Nullable<System.Guid> anonymize_log_id { get; set; }
        public virtual System.Nullable<System.Guid> external_audience_id { get; set; }
        public virtual System.Nullable<System.Guid> user_id_status { get; set; }
        /// <summary>
        /// status, kind, purpose and sync_version are enum-typed here, but GetFieldType reports
        /// each as INT. The same holds for verification_status, onboarding_status, tutorial_status
        /// and verification_kind further down.
        /// </summary>
        public virtual NorrotecEnums.UserStatus status { get; set; }
        public virtual NorrotecEnums.UserKind kind { get; set; }
        public virtual NorrotecEnums.Purpose purpose { get; set; }
        public virtual NorrotecEnums.UserSyncVersion sync_version { get; set; }
        /// <summary>
        /// points_multiplier is the only name this override reports as DECIMAL.
        /// </summary>
        public virtual System.Nullable<decimal> points_multiplier { get; set; }
        public virtual string email { get; set; }
        public virtual string email_preferred { get; set; }
        public virtual string apple_id { get; set; }
        public virtual string facebook_id { get; set; }
        public virtual string twitter_id { get; set; }
        public virtual string instagram_id { get; set; }
        public virtual string mobile_phone { get; set; }
        public virtual string canonical_email { get; set; }
        public virtual string first_name { get; set; }
        public virtual string last_name { get; set; }
        public virtual string title { get; set; }
        public virtual string handle { get; set; }
        public virtual string external_identifier { get; set; }
        public virtual string external_system { get; set; }
        public virtual System.Nullable<System.DateTime> external_verified { get; set; }
        public virtual string external_photo { get; set; }
        /// <summary>
        /// password_old is a bool, not password text, and GetFieldType reports it as BOOL.
        /// </summary>
        public virtual bool password_old { get; set; }
        public virtual string api_key { get; set; }
        public virtual string api_secret { get; set; }
        public virtual System.Nullable<System.DateTime> handle_verified_utc { get; set; }
        public virtual System.Nullable<System.DateTime> last_login_utc { get; set; }
        public virtual string last_login_platform { get; set; }
        public virtual string registered_device_platform { get; set; }
        /// <summary>
        /// multi_factor_policy is typed here as MultiFactorPolicy but reported as INT by
        /// GetFieldType.
        /// </summary>
        public virtual MultiFactorPolicy multi_factor_policy { get; set; }
        /// <summary>
        /// The *_json properties hold serialized text, and GetFieldType reports each as STRING,
        /// whatever the JSON inside contains.
        /// </summary>
        public virtual string entitlements_json { get; set; }
        public virtual string tags_json { get; set; }
        public virtual string external_json { get; set; }
        public virtual string children_json { get; set; }
        public virtual string attributions_json { get; set; }
        public virtual string notify_preferences_json { get; set; }
        public virtual System.Nullable<System.DateTime> email_verified_utc { get; set; }
        public virtual System.Nullable<System.DateTime> phone_verified_utc { get; set; }
        /// <summary>
        /// strikes, verification_attempts and member_score are nullable ints reported as INT. By
        /// contrast, failed_login_attempt_count further down is non-nullable and starts at 0.
        /// </summary>
        public virtual System.Nullable<int> strikes { get; set; }
        public virtual NorrotecEnums.VerificationStatus verification_status { get; set; }
        public virtual NorrotecEnums.OnboardingStatus onboarding_status { get; set; }
        public virtual System.Nullable<NorrotecEnums.TutorialStatus> tutorial_status { get; set; }
        public virtual System.Nullable<System.Guid> onboarding_id { get; set; }
        public virtual string internal_notes { get; set; }
        public virtual System.Nullable<int> verification_attempts { get; set; }
        public virtual System.Nullable<System.DateTime> anonymized_utc { get; set; }
        public virtual System.Nullable<System.DateTime> anonymize_after_utc { get; set; }
        public virtual string anonymize_log { get; set; }
        public virtual System.Nullable<bool> is_human { get; set; }
        public virtual System.Nullable<int> member_score { get; set; }
        public virtual System.Nullable<NorrotecEnums.VerificationKind> verification_kind { get; set; }
        public virtual System.Nullable<System.DateTime> point_expire_sync_utc { get; set; }
        public virtual System.Nullable<System.Guid> quarantine_id { get; set; }
        public virtual System.Nullable<bool> direct_target_only { get; set; }
        public virtual string google_id { get; set; }
        /// <summary>
        /// failed_login_attempt_count and is_locked_out are plain value types, so they never read
        /// as null. GetFieldType types the related locked_out_expire_utc column by name only, since
        /// this class has no property for it.
        /// </summary>
        public virtual int failed_login_attempt_count { get; set; }
        public virtual bool is_locked_out { get; set; }

		/// <summary>
		/// From here to last_reward_utc the properties are not virtual, and none of their names
		/// appears in GetFieldType, so a type lookup for them falls through to the base class.
		/// Several of them, such as tutorial_points, last_reward_utc, created_utc and country_code,
		/// are still accepted by GetSortField as plain names.
		/// </summary>
		public Norrotec.SDK.Models.AssetData profile_photo { get; set; }
		public Norrotec.SDK.Models.UploadedFile profile_photo_upload { get; set; }
		public float? last_maxmind_score { get; set; }
		public string display_name { get; set; }
		public string country_code { get; set; }
		public DateTime created_utc { get; set; }
		/// <summary>
		/// Array form of entitlements; entitlements_json above holds the serialized text.
		/// </summary>
		public string[] entitlements { get; set; }
		public UserProfile profile { get; set; }
		/// <summary>
		/// Carries a new password on update; it is not a typed column and GetFieldType does not
		/// return a type for it.
		/// </summary>
		public string password_new { get; set; }
		public BrandSimple[] brands { get; set; }
		public int total_points { get; set; }
		public int total_points_redeemed { get; set; }
		public int tutorial_points { get; set; }
		public bool is_identity_verified { get; set; }
		public bool is_identity_pending { get; set; }
		public string[] attributions { get; set; }
		public DateTime? last_reward_utc { get; set; }

		/// <summary>
		/// sync_success_utc and patch_utc are virtual but appear in neither switch. GetFieldType
		/// therefore defers them to the base class, and GetSortField returns an empty string for
		/// them because they have no dot.
		/// </summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// Returns the field type for a column name, including columns that have no property on
		/// this class (tokens, salt, campaign fields), so filters on them still get a type. Names
		/// not matched here fall through to the base class.
		/// </summary>
		public override NorrotecEnums.FieldType GetFieldType(string name) {
	        // Each case returns at once, and C# rejects duplicate case labels at compile time, so
	        // a name can map to only one type here. Matching is exact and case-sensitive: "Email"
	        // misses every case and goes to the base class, as does null.
	        switch (name) {
	            case "user_id": return NorrotecEnums.FieldType.GUID;
	            case "track_id": return NorrotecEnums.FieldType.GUID;
	            case "country_id": return NorrotecEnums.FieldType.GUID;
	            case "asset_id_profile_photo": return NorrotecEnums.FieldType.GUID;
	            case "brand_id_source": return NorrotecEnums.FieldType.GUID;
	            case "charity_id": return NorrotecEnums.FieldType.GUID;
	            case "user_profile_id": return NorrotecEnums.FieldType.GUID;
	            case "anonymize_log_id": return NorrotecEnums.FieldType.GUID;
	            case "external_audience_id": return NorrotecEnums.FieldType.GUID;
	            case "user_id_status": return NorrotecEnums.FieldType.GUID;
	            case "status": return NorrotecEnums.FieldType.INT;
	            case "kind": return NorrotecEnums.FieldType.INT;
	            case "purpose": return NorrotecEnums.FieldType.INT;
	            case "sync_version": return NorrotecEnums.FieldType.INT;
	            case "points_multiplier": return NorrotecEnums.FieldType.DECIMAL;
	            case "email": return NorrotecEnums.FieldType.STRING;
	            case "email_preferred": return NorrotecEnums.FieldType.STRING;
	            case "apple_id": return NorrotecEnums.FieldType.STRING;
	            case "facebook_id": return NorrotecEnums.FieldType.STRING;
	            case "twitter_id": return NorrotecEnums.FieldType.STRING;
	            case "instagram_id": return NorrotecEnums.FieldType.STRING;
	            case "mobile_phone": return NorrotecEnums.FieldType.STRING;
	            // phone_confirm_token and phone_confirm_utc have no property on this class. Their
	            // entries exist so name-based lookups still get a type.
	            case "phone_confirm_token": return NorrotecEnums.FieldType.STRING;
	            case "phone_confirm_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "canonical_email": return NorrotecEnums.FieldType.STRING;
	            case "first_name": return NorrotecEnums.FieldType.STRING;
	            case "last_name": return NorrotecEnums.FieldType.STRING;
	            case "title": return NorrotecEnums.FieldType.STRING;
	            case "handle": return NorrotecEnums.FieldType.STRING;
	            case "encrypted_password": return NorrotecEnums.FieldType.STRING;
	            case "salt": return NorrotecEnums.FieldType.STRING;
	            case "external_identifier": return NorrotecEnums.FieldType.STRING;
	            case "external_system": return NorrotecEnums.FieldType.STRING;
	            case "external_verified": return NorrotecEnums.FieldType.DATETIME;
	            case "external_photo": return NorrotecEnums.FieldType.STRING;
	            case "password_old": return NorrotecEnums.FieldType.BOOL;
	            case "api_key": return NorrotecEnums.FieldType.STRING;
	            case "api_secret": return NorrotecEnums.FieldType.STRING;
	            case "email_confirm_token": return NorrotecEnums.FieldType.STRING;
	            case "email_confirm_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "password_reset_client": return NorrotecEnums.FieldType.BOOL;
	            case "password_reset_token": return NorrotecEnums.FieldType.STRING;
	            case "password_reset_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "handle_verified_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "last_login_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "last_login_platform": return NorrotecEnums.FieldType.STRING;
	            // last_login_agent, last_login_ip_address and last_login_location exist only as
	            // names here. The class itself carries just last_login_utc and last_login_platform
	            // for the last login.
	            case "last_login_agent": return NorrotecEnums.FieldType.STRING;
	            case "last_login_ip_address": return NorrotecEnums.FieldType.STRING;
	            case "last_login_location": return NorrotecEnums.FieldType.STRING;
	            case "status_notes": return NorrotecEnums.FieldType.STRING;
	            // tos_utc, gdpr_accept_utc and tos_proof are typed for lookups but have no
	            // property on this class.
	            case "tos_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "gdpr_accept_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "registered_device_platform": return NorrotecEnums.FieldType.STRING;
	            case "registered_device_os": return NorrotecEnums.FieldType.STRING;
	            case "tos_proof": return NorrotecEnums.FieldType.STRING;
	            case "referrer": return NorrotecEnums.FieldType.STRING;
	            case "acquisition_source": return NorrotecEnums.FieldType.STRING;
	            case "campaign_source": return NorrotecEnums.FieldType.STRING;
	            case "campaign_medium": return NorrotecEnums.FieldType.STRING;
	            case "campaign_name": return NorrotecEnums.FieldType.STRING;
	            case "campaign_terms": return NorrotecEnums.FieldType.STRING;
	            case "campaign_content": return NorrotecEnums.FieldType.STRING;
	            case "campaign_misc_one": return NorrotecEnums.FieldType.STRING;
	            case "campaign_misc_two": return NorrotecEnums.FieldType.STRING;
	            case "moderated_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "identity_verified_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "mfa_verified_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "password_changed_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "multi_factor_policy": return NorrotecEnums.FieldType.INT;
	            case "active_directory_identifier": return NorrotecEnums.FieldType.STRING;
	            case "moderator_notes": return NorrotecEnums.FieldType.STRING;
	            case "entitlements_json": return NorrotecEnums.FieldType.STRING;
	            case "tags_json": return NorrotecEnums.FieldType.STRING;
	            case "external_json": return NorrotecEnums.FieldType.STRING;
	            case "children_json": return NorrotecEnums.FieldType.STRING;
	            case "attributions_json": return NorrotecEnums.FieldType.STRING;
	            case "notify_preferences_json": return NorrotecEnums.FieldType.STRING;
	            case "email_verified_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "phone_verified_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "last_status_changed_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "strikes": return NorrotecEnums.FieldType.INT;
	            case "verification_status": return NorrotecEnums.FieldType.INT;
	            case "onboarding_status": return NorrotecEnums.FieldType.INT;
	            // tutorial_status is a nullable enum, yet its type is reported as INT whether or
	            // not the value is null.
	            case "tutorial_status": return NorrotecEnums.FieldType.INT;
	            case "onboarding_changed_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "onboarding_id": return NorrotecEnums.FieldType.GUID;
	            case "internal_notes": return NorrotecEnums.FieldType.STRING;
	            case "verification_attempts": return NorrotecEnums.FieldType.INT;
	            case "anonymized_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "anonymize_after_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "anonymize_log": return NorrotecEnums.FieldType.STRING;
	            // login_token, login_token_expire_utc, email_hash and bypass_device_ban are
	            // name-only entries with no matching property.
	            case "login_token": return NorrotecEnums.FieldType.STRING;
	            case "login_token_expire_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "email_hash": return NorrotecEnums.FieldType.STRING;
	            case "is_human": return NorrotecEnums.FieldType.BOOL;
	            case "member_score": return NorrotecEnums.FieldType.INT;
	            case "bypass_device_ban": return NorrotecEnums.FieldType.BOOL;
	            case "verification_kind": return NorrotecEnums.FieldType.INT;
	            case "point_expire_sync_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "quarantine_id": return NorrotecEnums.FieldType.GUID;
	            case "direct_target_only": return NorrotecEnums.FieldType.BOOL;
	            case "google_id": return NorrotecEnums.FieldType.STRING;
	            case "mobile_validation_json": return NorrotecEnums.FieldType.STRING;
	            case "failed_login_attempt_count": return NorrotecEnums.FieldType.INT;
	            case "locked_out_expire_utc": return NorrotecEnums.FieldType.DATETIME;
	            case "is_locked_out": return NorrotecEnums.FieldType.BOOL;
	        }
	        // Anything not matched above reaches the base class, including null, names that differ
	        // only in case and the computed properties. The result for those depends entirely on
	        // the base implementation.
	        return base.GetFieldType(name);
		}	

		/// <summary>
		/// Maps a field name to the name used for sorting a search. Text-like fields sort on their
		/// ".sort" subfield, so "email" becomes "email.sort". Fields in the second group sort on
		/// the name as given.
		/// </summary>
		public static string GetSortField(string name) { 
	        // The switch is exact and case-sensitive. "Email" matches no case, has no dot, and so
	        // falls to the end and yields an empty string rather than "email.sort".
	        switch (name) {
	            case "email": 
	            case "title": 
	            case "email_preferred": 
	            case "canonical_email": 
	            case "first_name": 
	            case "last_name": 
	            case "handle": 
	            // last_login_utc is a DATETIME column but still sorts on its ".sort" subfield like
	            // the text fields in this group.
	            case "last_login_utc": 
	            case "last_login_platform": 
	            case "last_login_agent": 
	            case "registered_device_platform": 
	            case "display_name": 
                    // Mapping is stable when repeated. For example, "email" becomes "email.sort",
                    // and "email.sort" then matches the second group and comes back unchanged.
                    // Adding a name to this group without also listing its ".sort" form still
                    // works, because the dotted fallback returns it unchanged.
                    return name + ".sort";
	            // Every name in this second group sorts under its own name. The group mixes stored
	            // columns, name-only columns such as salt and login_token, computed properties
	            // such as brands and total_points, and already-suffixed names.
	            case "brand_id_source": 
	            case "campaign_source": 
	            case "user_profile_id": 
	            // Names that already carry ".sort" are listed so they pass through unchanged when
	            // a caller sends a name that was already mapped.
	            case "first_name.sort": 
	            case "external_system": 
	            case "gdpr_accept_utc": 
	            case "last_reward_utc": 
	            case "campaign_medium": 
	            case "moderator_notes": 
	            case "tutorial_status": 
	            case "tutorial_points": 
	            case "country_id": 
	            case "charity_id": 
	            case "email.sort": 
	            case "email_hash": 
	            case "twitter_id": 
	            case "title.sort": 
	            case "api_secret": 
	            case "tos_proof": 
	            case "tags_json": 
	            case "google_id": 
	            case "status": 
	            case "brands": 
	            case "last_name.sort": 
	            case "user_id_status": 
	            case "external_photo": 
	            case "campaign_terms": 
	            case "internal_notes": 
	            case "anonymized_utc": 
	            case "handle_verified_utc": 
	            case "last_login_utc.sort": 
	            case "last_login_location": 
	            case "phone_confirm_token": 
	            case "external_identifier": 
	            case "email_confirm_token": 
	            case "multi_factor_policy": 
	            case "verification_status": 
	            case "anonymize_after_utc": 
	            case "is_identity_pending": 
	            case "anonymize_log_id": 
	            case "campaign_content": 
	            case "mfa_verified_utc": 
	            // children_details, notify_preferences and tags are accepted as sort names even
	            // though this class has no property by those names.
	            case "children_details": 
	            case "failed_login_attempt_count": 
	            case "sync_version": 
	            case "instagram_id": 
	            case "mobile_phone": 
	            case "password_old": 
	            // password_new is accepted as a sort name as given, although GetFieldType gives it
	            // no type of its own.
	            case "password_new": 
	            case "status_notes": 
	            case "member_score": 
	            case "country_code": 
	            case "entitlements": 
	            case "total_points": 
	            case "attributions": 
	            case "user_id": 
	            case "purpose": 
	            case "api_key": 
	            case "tos_utc": 
	            case "strikes": 
	            // profile, brands, entitlements and attributions hold an object or an array on
	            // this class, yet each is returned as its plain name for sorting.
	            case "profile": 
	            case "track_id": 
	            case "apple_id": 
	            case "referrer": 
	            case "is_human": 
	            case "asset_id_profile_photo": 
	            case "onboarding_changed_utc": 
	            case "login_token_expire_utc": 
	            case "mobile_validation_json": 
	            case "external_audience_id": 
	            case "email_preferred.sort": 
	            case "canonical_email.sort": 
	            case "password_reset_token": 
	            case "registered_device_os": 
	            case "password_changed_utc": 
	            case "is_identity_verified": 
	            case "kind": 
	            case "salt": 
	            case "tags": 
	            case "points_multiplier": 
	            case "phone_confirm_utc": 
	            case "external_verified": 
	            case "email_confirm_utc": 
	            case "campaign_misc_one": 
	            case "campaign_misc_two": 
	            case "entitlements_json": 
	            case "onboarding_status": 
	            case "attributions_json": 
	            case "bypass_device_ban": 
	            case "verification_kind": 
	            case "display_name.sort": 
	            case "facebook_id": 
	            case "handle.sort": 
	            case "login_token": 
	            case "created_utc": 
	            case "encrypted_password": 
	            case "password_reset_utc": 
	            case "acquisition_source": 
	            case "email_verified_utc": 
	            case "phone_verified_utc": 
	            case "direct_target_only": 
	            case "last_maxmind_score": 
	            case "notify_preferences": 
	            case "password_reset_client": 
	            case "last_login_agent.sort": 
	            case "last_login_ip_address": 
	            case "identity_verified_utc": 
	            case "verification_attempts": 
	            case "point_expire_sync_utc": 
	            case "locked_out_expire_utc": 
	            case "total_points_redeemed": 
	            case "last_login_platform.sort": 
	            case "registered_device_platform.sort": 
	            case "campaign_name": 
	            case "moderated_utc": 
	            case "external_json": 
	            case "children_json": 
	            case "onboarding_id": 
	            case "anonymize_log": 
	            case "quarantine_id": 
	            case "is_locked_out": 
	            case "active_directory_identifier": 
	            case "notify_preferences_json": 
	            case "last_status_changed_utc": 
					// A name matched in the second group comes back unchanged, so the caller
					// receives the same string it passed in.
					return name;
	       }
	       // An unknown plain name yields an empty string, meaning no sort. A null name also
	       // yields an empty string. An unknown dotted name such as "profile.age" is passed
	       // through as given.
	       if (name == null || name.IndexOf('.') < 0) { return ""; }
	       // Only a non-null name with at least one dot reaches this line. For example,
	       // "profile.age" matches no case and contains a dot, so it is returned as "profile.age".
	       // A listed dotted name such as "first_name.sort" would give the same result through
	       // this path as through its case.
	       return name;
		}

	}
}
