/*
 * Describes an audience of a mission by its ids, its target, minimum, maximum and flex
 * percentages, and its array of sources. GetFieldType maps each scalar column name to a FieldType
 * and defers every other name to SDKModel. The static GetSortField checks a requested sort name
 * and returns it only when it is listed or contains a dot.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionAudienceInfo : SDKModel {
		public MissionAudienceInfo() {
		}
		public virtual Guid mission_audience_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid mission_id { get; set; }
		public virtual Guid external_audience_id { get; set; }
		public virtual Guid user_id_creator { get; set; }
		public virtual Guid? user_id_updater { get; set; }
		public virtual decimal target_percentage { get; set; }
		public virtual decimal? min_target_percentage { get; set; }
		public virtual decimal? max_target_percentage { get; set; }
		public virtual decimal flex_percentage { get; set; }

		public MissionAudienceSource[] mission_audience_sources { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		/// <summary>
		/// Names that are not listed, such as sync_success_utc, patch_utc or
		/// mission_audience_sources, fall through to the base class lookup.
		/// </summary>
		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "mission_audience_id":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			case "mission_id":
				return FieldType.GUID;
			case "external_audience_id":
				return FieldType.GUID;
			case "user_id_creator":
				return FieldType.GUID;
			case "user_id_updater":
				return FieldType.GUID;
			case "target_percentage":
				return FieldType.DECIMAL;
			case "min_target_percentage":
				return FieldType.DECIMAL;
			case "max_target_percentage":
				return FieldType.DECIMAL;
			case "flex_percentage":
				return FieldType.DECIMAL;
			default:
				return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// Declared static and new, so it hides the base method. Which version runs depends on the
		/// type named at the call, for example MissionAudienceInfo.GetSortField("brand_id") returns
		/// "brand_id".
		/// </summary>
		public static new string GetSortField(string name) {
			switch (name) {
			case "mission_audience_id":
			case "brand_id":
			case "mission_id":
			case "external_audience_id":
			case "user_id_creator":
			case "user_id_updater":
			case "target_percentage":
			case "min_target_percentage":
			case "max_target_percentage":
			case "flex_percentage":
			case "mission_audience_sources":
				return name;
			default:
				// Unlisted names pass only if they contain a dot: "sources.x" comes back
				// unchanged, while "patch_utc" and null both give an empty string.
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
