/*
 * Data models for a user's track records: challenges, points, rewards, reward goals, reward
 * sources, tracks and upgrade requests. Each Info class extends SDKModel, or
 * UserTrackChallengeBase for challenges, and pairs its properties with two name-keyed lookups. The
 * GetFieldType override maps a snake_case property name to a FieldType tag and passes any other
 * name to the base class. The static GetSortField returns the string to use as a sort key, or an
 * empty string when the name is not accepted. The thin subclasses without the Info suffix reuse
 * these lookups unchanged; UserTrackReward also adds one property.
 */
using System;
using System.Collections.Generic;
using Norrotec.SDK.Models;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Holds one mission progress object and has no field or sort lookups of its own.
    /// </summary>
    public class UserTrackChallengeProgress
    {
		public MissionTrackChallengeProgress mission { get; set; }
	}

	/// <summary>
	/// Derives from UserTrackChallengeBase, so names not matched in GetFieldType fall through to
	/// that class rather than straight to SDKModel.
	/// </summary>
	public class UserTrackChallengeInfo : UserTrackChallengeBase
    {	
		public virtual System.Guid user_track_challenge_id { get; set; }		
		public virtual System.Guid user_id { get; set; }		
		public virtual System.Guid user_track_id { get; set; }
		public virtual System.Guid track_challenge_id { get; set; }		
		public virtual Nullable<System.DateTime> start_utc { get; set; }		
		public virtual Nullable<System.DateTime> completed_utc { get; set; }		
		public virtual Nullable<System.DateTime> expires_utc { get; set; }		
		public virtual Nullable<System.DateTime> awarded_utc { get; set; }		
		public virtual int? mission_count { get; set; }
		public virtual int previous_streak_count { get; set; }
		public virtual int streak_count { get; set; }
		public virtual byte[] row_version { get; set; }
		/// <summary>
		/// These two timestamps are accepted by GetSortField, but GetFieldType has no case for
		/// them, so their type tag comes from the base class.
		/// </summary>
		public DateTime created_utc { get; set; }
		public DateTime updated_utc { get; set; }	
		/// <summary>
		/// The sync and patch timestamps appear in no switch in this class, so their type tag comes
		/// from the base class and GetSortField returns an empty string for them.
		/// </summary>
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		/// <summary>
		/// The switch keys on names, not properties: user_track_challenge_key is tagged STRING here
		/// although this class declares no property with that name.
		/// </summary>
		public override FieldType GetFieldType(string name)
        {
			switch (name)
			{
				case "user_track_challenge_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "user_track_id": return FieldType.GUID;
				case "user_track_challenge_key": return FieldType.STRING;
				case "track_challenge_id": return FieldType.GUID;
				case "start_utc": return FieldType.DATETIME;
				case "completed_utc": return FieldType.DATETIME;
				case "expires_utc": return FieldType.DATETIME;
				case "awarded_utc": return FieldType.DATETIME;
				case "mission_count": return FieldType.INT;
				case "previous_streak_count": return FieldType.INT;
				case "streak_count": return FieldType.INT;
				// The byte array row_version is tagged BYTE.
				case "row_version": return FieldType.BYTE;

				default:
					return base.GetFieldType(name);
			}
		}	
		
		/// <summary>
		/// Worked cases: "streak_count" returns "streak_count"; "mission.count" has a dot and is
		/// returned as is; "foo" returns ""; null returns "". A switch on a null string takes the
		/// default branch in C# and does not throw.
		/// </summary>
		public static string GetSortField( string name )
        {
			switch (name)
			{
				case "user_track_challenge_id":
				case "user_id":
				case "user_track_id":
				case "completed_utc":					
				case "mission_count":					
				case "user_track_challenge_key":
				case "track_challenge_id":
				case "start_utc":
				case "expires_utc":
				case "awarded_utc":
				case "row_version":
				case "created_utc":
				case "updated_utc":
				case "previous_streak_count":
				case "streak_count":
					return name;
				default:
					// This null check has to come before IndexOf, which would throw a
					// NullReferenceException on null.
					if (name == null)
						return "";
					// Any name containing a dot is passed through without checking it against the
					// property list, so dotted paths are accepted as given.
					if (name.IndexOf('.') >= 0)
						return name;
					return "";
			}
		}
	}

    /// <summary>
    /// Adds no members, so its field types and sort names come from UserTrackPointInfo.
    /// </summary>
    public class UserTrackPoint : UserTrackPointInfo
    {
	}

	public class UserTrackPointInfo : SDKModel
    {	
		public virtual System.Guid user_track_point_id { get; set; }		
		public virtual System.Guid user_id { get; set; }
		public virtual System.Guid user_track_id { get; set; }		
		public virtual string source_system { get; set; }		
		public virtual string source_identifier { get; set; }		
		public virtual string unique_category { get; set; }		
		public virtual string unique_identifier { get; set; }		
		public virtual System.DateTime awarded_utc { get; set; }		
		public virtual int awarded_points { get; set; }
		public virtual int consumed_points { get; set; }
		public virtual bool is_aggregate { get; set; }
		/// <summary>
		/// Although this Guid is nullable, GetFieldType still tags it GUID, the same as the
		/// non-nullable ids.
		/// </summary>
		public virtual Nullable<System.Guid> aggregate_tag { get; set; }		
		public virtual string awarded_purpose { get; set; }		
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		/// <summary>
		/// The thirteen names in this switch are exactly the names GetSortField accepts;
		/// sync_success_utc and patch_utc are handled by SDKModel.
		/// </summary>
		public override FieldType GetFieldType(string name)
        {
			switch (name)
			{
				case "user_track_point_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "user_track_id": return FieldType.GUID;
				case "source_system": return FieldType.STRING;
				case "source_identifier": return FieldType.STRING;
				case "unique_category": return FieldType.STRING;
				case "unique_identifier": return FieldType.STRING;
				case "awarded_utc": return FieldType.DATETIME;
				case "awarded_points": return FieldType.INT;
				case "consumed_points": return FieldType.INT;
				case "is_aggregate": return FieldType.BOOL;
				case "aggregate_tag": return FieldType.GUID;
				case "awarded_purpose": return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}	
		
		/// <summary>
		/// Each listed name is returned unchanged, for example "awarded_points" returns
		/// "awarded_points". Any other name without a dot, such as "patch_utc", returns "".
		/// </summary>
		public static string GetSortField( string name )
        {
			switch (name)
			{
				case "user_track_point_id":
				case "user_id":
				case "user_track_id":
				case "source_system":					
				case "aggregate_tag":					
				case "source_identifier":					
				case "unique_identifier":					
				case "unique_category":					
				case "consumed_points":					
				case "awarded_purpose":					
				case "awarded_utc":
				case "awarded_points":
				case "is_aggregate":
					return name;
				default:
					if (name == null)
						return "";
					if (name.IndexOf('.') >= 0)
						return name;
					return "";
			}
		}
	}

    /// <summary>
    /// The extra verification_confirm_token property is already covered by UserTrackRewardInfo:
    /// GetFieldType tags that name STRING and GetSortField accepts it. The lookups therefore work
    /// even when called on the base type.
    /// </summary>
    public class UserTrackReward : UserTrackRewardInfo
    {
		public virtual string verification_confirm_token { get; set; }
	}

	public class UserTrackRewardGoal : UserTrackRewardGoalInfo
    {
	}

	/// <summary>
	/// The five names typed in GetFieldType are the same five that GetSortField accepts.
	/// </summary>
	public class UserTrackRewardGoalInfo : SDKModel
    {	
		public virtual System.Guid user_track_reward_goal_id { get; set; }		
		public virtual System.Guid user_id { get; set; }		
		public virtual System.Guid track_reward_id { get; set; }		
		public virtual System.DateTime goal_start_utc { get; set; }		
		public virtual UserRewardGoalStatus user_reward_goal_status { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		public override FieldType GetFieldType(string name)
        {
			switch (name)
			{
				case "user_track_reward_goal_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "track_reward_id": return FieldType.GUID;
				case "goal_start_utc": return FieldType.DATETIME;
				// The enum-typed status is tagged INT, so it is described by its underlying
				// integer value.
				case "user_reward_goal_status": return FieldType.INT;
				default:
					return base.GetFieldType(name);
			}
		}	
		
		public static string GetSortField( string name )
        {
			switch (name)
			{
				case "user_track_reward_goal_id":
				case "user_id":
				case "track_reward_id":
				case "goal_start_utc":
				case "user_reward_goal_status":
					return name;
				default:
					if (name == null)
						return "";
					if (name.IndexOf('.') >= 0)
						return name;
					return "";
			}
		}
	}

    public class UserTrackRewardSource : UserTrackRewardSourceInfo
    {
	}

	/// <summary>
	/// Six of the linked ids are nullable Guids. GetFieldType tags all of them GUID, and
	/// GetSortField accepts them along with the other seven typed names.
	/// </summary>
	public class UserTrackRewardSourceInfo : SDKModel
    {	
		public virtual System.Guid user_track_reward_source_id { get; set; }		
		public virtual System.Guid user_track_id { get; set; }		
		public virtual System.Guid user_track_reward_id { get; set; }		
		public virtual Nullable<System.Guid> mission_response_id { get; set; }		
		public virtual Nullable<System.Guid> user_operation_redeemed_offer_id { get; set; }		
		public virtual Nullable<System.Guid> user_track_adjustment_id { get; set; }		
		public virtual Nullable<System.Guid> member_referral_point_id { get; set; }		
		public virtual Nullable<System.Guid> partner_response_id { get; set; }		
		public virtual Nullable<System.Guid> user_track_point_id { get; set; }		
		public virtual int reward_sequence { get; set; }		
		public virtual int line_number { get; set; }		
		public virtual System.DateTime stamp_utc { get; set; }		
		/// <summary>
		/// The int points_consumed here is tagged INT and is sortable.
		/// </summary>
		public virtual int points_consumed { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		public override FieldType GetFieldType(string name)
        {
			switch (name)
			{
				case "user_track_reward_source_id": return FieldType.GUID;
				case "user_track_id": return FieldType.GUID;
				case "user_track_reward_id": return FieldType.GUID;
				case "mission_response_id": return FieldType.GUID;
				case "user_operation_redeemed_offer_id": return FieldType.GUID;
				case "user_track_adjustment_id": return FieldType.GUID;
				case "member_referral_point_id": return FieldType.GUID;
				case "partner_response_id": return FieldType.GUID;
				case "user_track_point_id": return FieldType.GUID;
				case "reward_sequence": return FieldType.INT;
				case "line_number": return FieldType.INT;
				case "stamp_utc": return FieldType.DATETIME;
				case "points_consumed": return FieldType.INT;
				default:
					return base.GetFieldType(name);
			}
		}	
		
		public static string GetSortField( string name )
        {
			switch (name)
			{
				case "user_track_reward_source_id":
				case "user_track_id":
				case "user_track_reward_id":
				case "mission_response_id":
				case "partner_response_id":
				case "user_track_point_id":
				case "user_operation_redeemed_offer_id":
				case "user_track_adjustment_id":
				case "member_referral_point_id":
				case "reward_sequence":
				case "points_consumed":
				case "line_number":
				case "stamp_utc":
					return name;
				default:
					if (name == null)
						return "";
					if (name.IndexOf('.') >= 0)
						return name;
					return "";
			}
		}
	}

    /// <summary>
    /// Mixes virtual record columns with non-virtual display fields (email, names, reward details).
    /// The display fields have no GetFieldType case, so the base class decides their tag, but
    /// GetSortField still accepts them.
    /// </summary>
    public class UserTrackRewardInfo : SDKModel
    {	
		public virtual System.Guid user_track_reward_id { get; set; }		
		public virtual System.Guid user_id { get; set; }
		public virtual System.Guid user_track_id { get; set; }		
		public virtual System.Guid track_reward_id { get; set; }		
		public virtual Nullable<System.Guid> user_id_operator { get; set; }		
		public virtual System.DateTime stamp_utc { get; set; }		
		public virtual Nullable<System.DateTime> approval_eligible_after_utc { get; set; }		
		public virtual int points_requested { get; set; }
		public virtual int points_consumed { get; set; }
		public virtual int sequence { get; set; }
		/// <summary>
		/// GetFieldType tags this enum INT, and GetSortField returns it unchanged.
		/// </summary>
		public virtual RewardStatus reward_status { get; set; }		
		public virtual string fulfillment_tracking { get; set; }		
		public virtual string fulfillment_notes { get; set; }		
		public virtual Nullable<System.DateTime> attempted_utc { get; set; }		
		public virtual int attempts { get; set; }
		public virtual int version { get; set; }
		public virtual string version_notes { get; set; }		
		public virtual string response_json { get; set; }		
		public virtual Nullable<System.DateTime> verification_sent_utc { get; set; }		
		public virtual Nullable<System.DateTime> verification_completed_utc { get; set; }		
		public string email { get; set; }
		public string last_name { get; set; }
		public string first_name { get; set; }
		public string reward_name { get; set; }
		public decimal reward_value { get; set; }
		/// <summary>
		/// reward_photo is an AssetData object, yet GetSortField accepts it as a plain name.
		/// </summary>
		public AssetData reward_photo { get; set; }
		public UserStatus user_status { get; set; }
		public RewardCategory reward_category { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		/// <summary>
		/// verification_confirm_token is tagged here although the property is declared only on the
		/// UserTrackReward subclass.
		/// </summary>
		public override FieldType GetFieldType(string name)
        {
			switch (name)
			{
				case "user_track_reward_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "user_track_id": return FieldType.GUID;
				case "track_reward_id": return FieldType.GUID;
				case "user_id_operator": return FieldType.GUID;
				case "stamp_utc": return FieldType.DATETIME;
				case "approval_eligible_after_utc": return FieldType.DATETIME;
				case "points_requested": return FieldType.INT;
				case "points_consumed": return FieldType.INT;
				case "sequence": return FieldType.INT;
				case "reward_status": return FieldType.INT;
				case "fulfillment_tracking": return FieldType.STRING;
				case "fulfillment_notes": return FieldType.STRING;
				case "attempted_utc": return FieldType.DATETIME;
				case "attempts": return FieldType.INT;
				case "version": return FieldType.INT;
				case "version_notes": return FieldType.STRING;
				case "response_json": return FieldType.STRING;
				case "verification_confirm_token": return FieldType.STRING;
				case "verification_sent_utc": return FieldType.DATETIME;
				case "verification_completed_utc": return FieldType.DATETIME;
				default:
					return base.GetFieldType(name);
			}
		}	
		
		/// <summary>
		/// Unlike the other GetSortField methods, this one rewrites some names by adding a suffix;
		/// every other accepted name is returned unchanged.
		/// </summary>
		public static string GetSortField( string name )
        {
			switch (name)
			{
				// "last_name" returns "last_name.sort" and "first_name" returns "first_name.sort".
				case "last_name":
				case "first_name":
					return name + ".sort";
				// "email" returns "email.keyword", as do "reward_name" and "user_status", the last
				// of which is an enum.
				case "email":
				case "reward_name":
				case "user_status":
					return name + ".keyword";
				case "stamp_utc":
				case "user_track_reward_id":
				case "fulfillment_tracking":
				case "user_id":
				case "version":
				case "user_track_id":
				case "reward_status":
				case "attempted_utc":
				case "version_notes":
				case "response_json":
				case "track_reward_id":
				case "points_consumed":
				// The already-suffixed form "first_name.sort" is listed explicitly and returned as
				// is. It would also pass through the dot rule in the default branch, so both
				// routes give the same result.
				case "first_name.sort":					
				case "reward_category":					
				case "user_id_operator":					
				case "points_requested":					
				case "approval_eligible_after_utc":					
				case "sequence":					
				case "attempts":					
				case "fulfillment_notes":					
				case "verification_confirm_token":					
				case "verification_completed_utc":					
				case "verification_sent_utc":					
				case "last_name.sort":
				case "reward_value":
				case "reward_photo":
					return name;
				default:
					if (name == null)
						return "";
					if (name.IndexOf('.') >= 0)
						return name;
					return "";
			}
		}
	}

    /// <summary>
    /// GetFieldType covers only the eight virtual columns. The computed points fields are left to
    /// the base class for typing, but GetSortField accepts them.
    /// </summary>
    public class UserTrackInfo : SDKModel
    {	
		public virtual System.Guid user_track_id { get; set; }		
		public virtual System.Guid track_id { get; set; }		
		public virtual System.Guid user_id { get; set; }		
		/// <summary>
		/// The nullable multiplier override is tagged DECIMAL; the non-nullable points_multiplier
		/// has no case in GetFieldType.
		/// </summary>
		public virtual Nullable<decimal> points_multiplier_override { get; set; }		
		public virtual System.DateTime started_utc { get; set; }		
		public virtual Nullable<System.DateTime> completed_utc { get; set; }		
		public virtual Nullable<System.DateTime> locked_utc { get; set; }		
		public virtual string locked_reason { get; set; }		
		/// <summary>
		/// These non-virtual points fields have no GetFieldType case. GetSortField returns their
		/// names unchanged, for example "points_balance" returns "points_balance".
		/// </summary>
		public decimal points_multiplier { get; set; }
		public int points_subtotal { get; set; }
		public int points_total { get; set; }
		public int points_spent { get; set; }
		public int points_balance { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		public override FieldType GetFieldType(string name)
        {
			switch (name)
			{
				case "user_track_id": return FieldType.GUID;
				case "track_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "points_multiplier_override": return FieldType.DECIMAL;
				case "started_utc": return FieldType.DATETIME;
				case "completed_utc": return FieldType.DATETIME;
				case "locked_utc": return FieldType.DATETIME;
				case "locked_reason": return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}	
		
		public static string GetSortField( string name )
        {
			switch (name)
			{
				case "user_track_id":
				case "completed_utc":
				case "locked_reason":
				case "track_id":
				case "user_id":
				case "points_multiplier_override":
				case "started_utc":
				case "locked_utc":
				case "points_multiplier":
				case "points_subtotal":
				case "points_total":
				case "points_spent":
				case "points_balance":
					return name;
				default:
					if (name == null)
						return "";
					if (name.IndexOf('.') >= 0)
						return name;
					return "";
			}
		}
	}

    /// <summary>
    /// A plain holder that does not extend SDKModel, so it has no field-type or sort lookups.
    /// attributions is a string array that may be null if not set.
    /// </summary>
    public class UserTuple
    {
		public System.Guid user_id { get; set; }
		public string email { get; set; }
		public string[] attributions { get; set; }
	}

    /// <summary>
    /// Adds no members, so its lookups come from UserUpgradeRequestInfo.
    /// </summary>
    public class UserUpgradeRequest : UserUpgradeRequestInfo
    {
	}

	public class UserUpgradeRequestInfo : SDKModel
    {	
		public virtual System.Guid user_upgrade_request_id { get; set; }		
		public virtual System.Guid user_id { get; set; }		
		/// <summary>
		/// The enum user_upgrade_kind is tagged INT by GetFieldType.
		/// </summary>
		public virtual UserUpgradeKind user_upgrade_kind { get; set; }		
		public virtual int process_attempts { get; set; }		
		public virtual Nullable<System.DateTime> process_attempted_utc { get; set; }		
		public virtual Nullable<System.DateTime> process_completed_utc { get; set; }		
		public virtual string process_log { get; set; }		
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		/// <summary>
		/// process_log is the only string column here; the two attempt timestamps are nullable and
		/// tagged DATETIME.
		/// </summary>
		public override FieldType GetFieldType(string name)
        {
			switch (name)
			{
				case "user_upgrade_request_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "user_upgrade_kind": return FieldType.INT;
				case "process_attempts": return FieldType.INT;
				case "process_attempted_utc": return FieldType.DATETIME;
				case "process_completed_utc": return FieldType.DATETIME;
				case "process_log": return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}	
		
		/// <summary>
		/// Accepts exactly the seven names that GetFieldType types. A dotted name such as "a.b" is
		/// returned unchanged, and anything else gives "".
		/// </summary>
		public static string GetSortField( string name )
        {
			switch (name)
			{
				case "user_upgrade_request_id":
				case "user_id":
				case "user_upgrade_kind":
				case "process_attempts":
				case "process_attempted_utc":
				case "process_completed_utc":
				case "process_log":
					return name;
				default:
					if (name == null)
						return "";
					if (name.IndexOf('.') >= 0)
						return name;
					return "";
			}
		}
	}

    /// <summary>
    /// Extends SDKModel with a location and a string-to-string properties dictionary. It overrides
    /// neither lookup, so every field-type query goes to SDKModel.
    /// </summary>
    public class UserBase : SDKModel
    {
        public string location { get; set; }
        public Dictionary<string, string> properties { get; set; }
    }
}
