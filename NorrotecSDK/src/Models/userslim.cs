/*
 * Models a full user record. The overridable properties hold ids, status, contact and social ids,
 * names, handle, key fields, login, verification, onboarding and lock-out data. The non-virtual
 * properties add the profile photo and profile, tags, children, brands, point totals and
 * attributions. The constructor assigns nothing, so every string, array, nested object and the
 * properties dictionary starts as null.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	public class UserSlim
	{
		public UserSlim()
		{
		}

		public virtual Guid user_id { get; set; }
		public virtual Nullable<Guid> asset_id_profile_photo { get; set; }
		public virtual Nullable<Guid> user_profile_id { get; set; }
		public virtual UserStatus status { get; set; }
		public virtual UserKind kind { get; set; }
		public virtual Purpose purpose { get; set; }
		public virtual string email { get; set; }
		public virtual string email_preferred { get; set; }
		public virtual string apple_id { get; set; }
		public virtual string facebook_id { get; set; }
		public virtual string twitter_id { get; set; }
		public virtual string instagram_id { get; set; }
		public virtual string mobile_phone { get; set; }
		public virtual string first_name { get; set; }
		public virtual string last_name { get; set; }
		public virtual string title { get; set; }
		public virtual string handle { get; set; }
		public virtual string api_key { get; set; }
		public virtual string api_secret { get; set; }
		public virtual Nullable<System.DateTime> handle_verified_utc { get; set; }
		public virtual Nullable<System.DateTime> last_login_utc { get; set; }
		public virtual string last_login_platform { get; set; }
		public virtual MultiFactorPolicy multi_factor_policy { get; set; }
		public virtual Nullable<System.DateTime> email_verified_utc { get; set; }
		public virtual Nullable<System.DateTime> phone_verified_utc { get; set; }
		public virtual VerificationStatus verification_status { get; set; }
		public virtual OnboardingStatus onboarding_status { get; set; }
		public virtual Nullable<TutorialStatus> tutorial_status { get; set; }
		public virtual Nullable<Guid> onboarding_id { get; set; }
		public virtual string internal_notes { get; set; }
		public virtual Nullable<int> verification_attempts { get; set; }
		/// <summary>
		/// is_human, member_score, verification_kind and direct_target_only are nullable, so null
		/// stays distinct from false or zero.
		/// </summary>
		public virtual Nullable<bool> is_human { get; set; }
		public virtual Nullable<int> member_score { get; set; }
		public virtual Nullable<VerificationKind> verification_kind { get; set; }
		public virtual Nullable<Guid> quarantine_id { get; set; }
		public virtual Nullable<bool> direct_target_only { get; set; }
		public virtual string google_id { get; set; }
		/// <summary>
		/// locked_out_expire_utc and is_locked_out are stored independently; nothing here keeps the
		/// flag in step with the expiry time.
		/// </summary>
		public virtual Nullable<DateTime> locked_out_expire_utc { get; set; }
		public virtual bool is_locked_out { get; set; }
		public AssetData profile_photo { get; set; }
		/// <summary>
		/// A nullable float that stays null when no score is set; nothing here bounds its range.
		/// </summary>
		public Nullable<float> last_maxmind_score { get; set; }
		public string display_name { get; set; }
		public string country_code { get; set; }
		public string[] tags { get; set; }
		public NotifyPreference[] notify_preferences { get; set; }
		public UserChild[] children_details { get; set; }
		public string[] entitlements { get; set; }
		public UserProfile profile { get; set; }
		public BrandSimple[] brands { get; set; }
		/// <summary>
		/// total_points and total_points_redeemed are separate counters; nothing here derives a
		/// balance from them or checks one against the other.
		/// </summary>
		public int total_points { get; set; }
		public int total_points_redeemed { get; set; }
		public int tutorial_points { get; set; }
		public bool is_identity_verified { get; set; }
		public bool is_identity_pending { get; set; }
		public string[] attributions { get; set; }
		public Nullable<System.DateTime> last_reward_utc { get; set; }
		public Nullable<System.DateTime> created_utc { get; set; }
		/// <summary>
		/// Starts null; callers must create the dictionary before adding entries.
		/// </summary>
		public Dictionary<string, string> properties { get; set; }
	}
}
