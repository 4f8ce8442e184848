/*
 * Models a sampling campaign for JSON transport and for building sorted queries. Identifier, date,
 * status and text members carry no ignore setting. Related objects such as the creator, the four
 * missions, the cover and the counts are left out when null or zero. GetFieldType tells callers
 * which value type a named field holds. The static GetSortField turns a requested sort name into
 * the field to sort on, or returns an empty string to reject it. The two lookups list different
 * names: GetSortField also accepts related-object and count members that GetFieldType sends to the
 * STRING fallback.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class SamplingInfo: SDKModel
	{
		public SamplingInfo() { }
		
		public virtual System.Guid sampling_id { get; set; }
		
		public virtual System.Guid brand_id { get; set; }
		
		public virtual System.Guid user_id_creator { get; set; }

        /// <summary>
        /// Paired with user_id_creator. The identifier is always written, but the expanded object
        /// only when it is not null.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public UserSimple creator { get; set; }
		
		public virtual System.Guid action_config_id { get; set; }
		
		public virtual System.Guid mission_id_screen { get; set; }

        /// <summary>
        /// Each mission identifier is followed by an expanded Mission that is omitted when null. An
        /// identifier can therefore be sent without its object.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public Mission screening { get; set; }
		
		public virtual System.Guid mission_id_review { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public Mission reviewing { get; set; }
		
		public virtual System.Guid mission_id_share { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public Mission sharing { get; set; }
		
		public virtual System.Guid mission_id_report { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public Mission report { get; set; }

        /// <summary>
        /// Both count arrays are omitted when null.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public StatsCount[] products { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public StatsCount[] missions { get; set; }
		
		/// <summary>
		/// Nullable cover identifier with no ignore setting. The cover and cover_upload members
		/// below are omitted when null.
		/// </summary>
		public virtual System.Nullable<System.Guid> asset_id_cover { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public AssetData cover { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public UploadedFile cover_upload { get; set; }
		
		public virtual bool review_disabled { get; set; }
		
		public virtual bool share_disabled { get; set; }
		
		public virtual System.DateTime stamp_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> launched_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> closed_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> release_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> deadline_utc { get; set; }
		
		public virtual string internal_name { get; set; }
		
		public virtual SamplingStatus sampling_status { get; set; }
		
		public virtual SamplingStage sampling_stage { get; set; }
		
		public virtual SamplingStrategy sampling_strategy { get; set; }
		
		public virtual string sampling_title { get; set; }
		
		public virtual string sampling_description { get; set; }
		
		public virtual string sampling_description_public { get; set; }
		
		public virtual string public_url { get; set; }

        /// <summary>
        /// A zero participants_available is left out. participants_max and points below are written
        /// even at zero.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int participants_available { get; set; }
		
		public virtual int participants_max { get; set; }
		
		public virtual int points { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public RecruitmentStatus recruitment_status { get; set; }

        /// <summary>
        /// Omitted when null, so only entries with a linked mission response carry this field.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public System.Nullable<System.Guid> mission_response_id { get; set; }

        /// <summary>
        /// The four completion flags appear in the JSON only when true.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool completed_screening { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool completed_review { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool completed_report { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
		public bool completed_shared { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Maps a field name to its value type by exact, case-sensitive match: identifiers give
		/// GUID, flags give BOOL, timestamps give DATETIME, the three enums give INT and text gives
		/// STRING. Any other name, null included, reaches the default branch, where base SDKModel
		/// returns STRING. For example, "creator" and "Sampling_ID" both yield STRING.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "sampling_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "user_id_creator": return FieldType.GUID;
				case "action_config_id": return FieldType.GUID;
				case "mission_id_screen": return FieldType.GUID;
				case "mission_id_review": return FieldType.GUID;
				case "mission_id_share": return FieldType.GUID;
				case "mission_id_report": return FieldType.GUID;
				case "asset_id_cover": return FieldType.GUID;
				case "review_disabled": return FieldType.BOOL;
				case "share_disabled": return FieldType.BOOL;
				case "stamp_utc": return FieldType.DATETIME;
				case "launched_utc": return FieldType.DATETIME;
				case "closed_utc": return FieldType.DATETIME;
				case "release_utc": return FieldType.DATETIME;
				case "deadline_utc": return FieldType.DATETIME;
				case "internal_name": return FieldType.STRING;
				case "sampling_status": return FieldType.INT;
				case "sampling_stage": return FieldType.INT;
				case "sampling_strategy": return FieldType.INT;
				case "sampling_title": return FieldType.STRING;
				case "sampling_description": return FieldType.STRING;
				case "sampling_description_public": return FieldType.STRING;
				case "public_url": return FieldType.STRING;
				case "participants_max": return FieldType.INT;
				case "points": return FieldType.INT;
				default: return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// Returns the field name to sort on, or an empty string when the name is not accepted.
		/// Matching is exact and case-sensitive. Most listed names come back unchanged.
		/// </summary>
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "sampling_id" : return name;
				case "brand_id" : return name;
				case "user_id_creator" : return name;
				case "creator" : return name;
				case "action_config_id" : return name;
				case "mission_id_screen" : return name;
				case "screening" : return name;
				case "mission_id_review" : return name;
				case "reviewing" : return name;
				case "mission_id_share" : return name;
				case "sharing" : return name;
				case "mission_id_report" : return name;
				case "report" : return name;
				case "products" : return name;
				case "missions" : return name;
				case "asset_id_cover" : return name;
				case "review_disabled" : return name;
				case "share_disabled" : return name;
				case "stamp_utc" : return name;
				case "launched_utc" : return name;
				case "closed_utc" : return name;
				case "release_utc" : return name;
				case "deadline_utc" : return name;
				// Text sorts use a suffixed sub-field. "internal_name" returns
				// "internal_name.sort", and a caller passing "internal_name.sort" gets the same
				// string back from the next case.
				case "internal_name" : return name + ".sort";
				case "internal_name.sort" : return name;
				case "sampling_status" : return name;
				case "sampling_stage" : return name;
				case "sampling_strategy" : return name;
				// sampling_title maps to its .keyword sub-field. The description and URL text
				// fields below return their bare names.
				case "sampling_title" : return name + ".keyword";
				case "sampling_description" : return name;
				case "sampling_description_public" : return name;
				case "public_url" : return name;
				case "participants_available" : return name;
				case "participants_max" : return name;
				case "points" : return name;
				case "recruitment_status" : return name;
				case "mission_response_id" : return name;
				case "completed_screening" : return name;
				case "completed_review" : return name;
				case "completed_report" : return name;
				case "completed_shared" : return name;
			}
			// Any unlisted name containing a dot, such as "a.b", passes through unchanged. A plain
			// unknown name such as "title", or a null name, returns the empty string.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
