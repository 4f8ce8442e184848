/*
 * Models a user record through ids, status, verification and onboarding state with nullable
 * timestamps, followed by non-virtual properties for the profile photo, notification preferences,
 * entitlements, point totals, identity flags and properties. Compared with UserSlim in this
 * document, it adds external_json and external_audience_id but has no contact, login or credential
 * fields.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	public class UserSelf
	{
		public UserSelf()
		{
		}

		public virtual Guid user_id { get; set; }
		public virtual Nullable<Guid> asset_id_profile_photo { get; set; }
		public virtual Nullable<Guid> user_profile_id { get; set; }
		public virtual Nullable<Guid> external_audience_id { get; set; }
		public virtual string external_json { get; set; }
		public virtual UserStatus status { get; set; }
		public virtual UserKind kind { get; set; }
		public virtual Purpose purpose { get; set; }
		/// <summary>
		/// Each verified timestamp is nullable, and null stays distinct from any time.
		/// </summary>
		public virtual Nullable<System.DateTime> handle_verified_utc { get; set; }
		public virtual MultiFactorPolicy multi_factor_policy { get; set; }
		public virtual Nullable<System.DateTime> email_verified_utc { get; set; }
		public virtual Nullable<System.DateTime> phone_verified_utc { get; set; }
		public virtual VerificationStatus verification_status { get; set; }
		public virtual OnboardingStatus onboarding_status { get; set; }
		public virtual Nullable<Guid> onboarding_id { get; set; }
		public virtual Nullable<Guid> quarantine_id { get; set; }
		public virtual Nullable<int> verification_attempts { get; set; }
		public AssetData profile_photo { get; set; }
		public Nullable<TutorialStatus> tutorial_status { get; set; }
		public NotifyPreference[] notify_preferences { get; set; }
		public string[] entitlements { get; set; }
		/// <summary>
		/// total_points and tutorial_points are separate ints; nothing here sums them or enforces a
		/// floor.
		/// </summary>
		public int total_points { get; set; }
		public int tutorial_points { get; set; }
		public bool is_identity_verified { get; set; }
		public bool is_identity_pending { get; set; }
		public string[] attributions { get; set; }
		public Nullable<System.DateTime> created_utc { get; set; }
		/// <summary>
		/// Starts null; callers must create the dictionary before adding entries, and Dictionary
		/// rejects null keys.
		/// </summary>
		public Dictionary<string, string> properties { get; set; }
	}
}
