/*
 * Models one participant in a sampling for JSON transport. It links the sampling, user, profile,
 * address and brand, and records when bundles and targets were assigned. No member carries an
 * ignore setting, so every property is written, including null expanded objects such as user_info.
 * GetFieldType and the static GetSortField work as in the other sampling models: exact-name
 * lookups, with a STRING fallback for types and an empty string to reject a sort.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class SamplingParticipantInfo: SDKModel
	{
		public SamplingParticipantInfo() { }
		
		public virtual System.Guid sampling_participant_id { get; set; }
		
		public virtual System.Guid sampling_id { get; set; }
		
		public virtual System.Guid user_id_operator { get; set; }
		
		public virtual System.Guid mission_response_id { get; set; }
		
		public virtual System.Guid user_id { get; set; }
		
		public UserSimple user_info { get; set; }
		
		public virtual System.Guid user_profile_id { get; set; }
		
		public UserProfile user_profile { get; set; }
		
		public virtual System.Guid user_address_id { get; set; }
		
		public virtual System.Guid brand_id { get; set; }
		
		public SamplingBundle[] bundles { get; set; }
		
		public virtual System.Nullable<System.DateTime> bundles_assigned_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> targets_assigned_utc { get; set; }
		
		public virtual System.DateTime added_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> removed_utc { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Maps each identifier to GUID and each timestamp to DATETIME. user_info, user_profile,
		/// bundles and any unknown or null name fall through to SDKModel and come back as STRING.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "sampling_participant_id": return FieldType.GUID;
				case "sampling_id": return FieldType.GUID;
				case "user_id_operator": return FieldType.GUID;
				case "mission_response_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "user_profile_id": return FieldType.GUID;
				case "user_address_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "bundles_assigned_utc": return FieldType.DATETIME;
				case "targets_assigned_utc": return FieldType.DATETIME;
				case "bundles_assigned_log": return FieldType.STRING;
				case "targets_assigned_log": return FieldType.STRING;
				case "added_utc": return FieldType.DATETIME;
				case "removed_utc": return FieldType.DATETIME;
				default: return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// Every listed name returns unchanged, including the expanded user_info, user_profile and
		/// bundles; no text sort suffix is added here.
		/// </summary>
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "sampling_participant_id" : return name;
				case "sampling_id" : return name;
				case "user_id_operator" : return name;
				case "mission_response_id" : return name;
				case "user_id" : return name;
				case "user_info" : return name;
				case "user_profile_id" : return name;
				case "user_profile" : return name;
				case "user_address_id" : return name;
				case "brand_id" : return name;
				case "bundles" : return name;
				case "bundles_assigned_utc" : return name;
				case "targets_assigned_utc" : return name;
				case "bundles_assigned_log" : return name;
				case "targets_assigned_log" : return name;
				case "added_utc" : return name;
				case "removed_utc" : return name;
			}
			// An unlisted dotted name such as "user_profile.x" is passed through. Anything else,
			// null included, gives an empty string to signal rejection.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
