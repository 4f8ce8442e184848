/*
 * Describes one source that feeds a mission audience: ids linking it to a brand, mission and
 * audience, a status, target percentages, a pause flag, and two nested source objects.
 * GetFieldType types the scalar columns and defers other names to SDKModel. The static
 * GetSortField returns a listed or dotted name unchanged and an empty string for anything else.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionAudienceSourceInfo : SDKModel {
		public MissionAudienceSourceInfo() {
		}
		public virtual Guid mission_audience_source_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid mission_id { get; set; }
		public virtual Guid mission_audience_id { get; set; }
		public virtual Guid external_audience_id { get; set; }
		public virtual Guid user_id_creator { get; set; }
		public virtual Guid? user_id_updater { get; set; }
		public virtual MissionAudienceStatus mission_audience_status { get; set; }
		public virtual decimal target_percentage { get; set; }
		public virtual decimal? min_target_percentage { get; set; }
		public virtual decimal? max_target_percentage { get; set; }
		public virtual decimal flex_percentage { get; set; }
		public virtual bool is_paused { get; set; }

		/// <summary>
		/// JsonIgnore keeps external_json out of Newtonsoft.Json serialization and deserialization,
		/// yet GetFieldType and GetSortField below still accept it as a string column.
		/// </summary>
		[JsonIgnore]
		public virtual string external_json { get; set; }
		public AudienceSourceObvetix obvetix { get; set; }

		public AudienceSourceExternalLink external_link { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "mission_audience_source_id":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			case "mission_id":
				return FieldType.GUID;
			case "mission_audience_id":
				return FieldType.GUID;
			case "external_audience_id":
				return FieldType.GUID;
			case "user_id_creator":
				return FieldType.GUID;
			case "user_id_updater":
				return FieldType.GUID;
			// The status enum is typed here as INT rather than as a type of its own.
			case "mission_audience_status":
				return FieldType.INT;
			case "target_percentage":
				return FieldType.DECIMAL;
			case "min_target_percentage":
				return FieldType.DECIMAL;
			case "max_target_percentage":
				return FieldType.DECIMAL;
			case "flex_percentage":
				return FieldType.DECIMAL;
			case "is_paused":
				return FieldType.BOOL;
			case "external_json":
				return FieldType.STRING;
			default:
				return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// Accepts obvetix and external_link even though GetFieldType does not type them. For
		/// example, "is_paused" returns "is_paused", "a.b" passes because it contains a dot, and
		/// "patch_utc" returns an empty string.
		/// </summary>
		public static new string GetSortField(string name) {
			switch (name) {
			case "mission_audience_source_id":
			case "brand_id":
			case "mission_id":
			case "mission_audience_id":
			case "external_audience_id":
			case "user_id_creator":
			case "user_id_updater":
			case "mission_audience_status":
			case "target_percentage":
			case "min_target_percentage":
			case "max_target_percentage":
			case "flex_percentage":
			case "is_paused":
			case "external_json":
			case "obvetix":
			case "external_link":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
