/*
 * Logs one status snapshot of a mission: its mission, global and live status enums, a stamp time,
 * an optional user and internal notes. GetFieldType reports the three enums as INT, stamp_utc as
 * DATETIME and the ids as GUID, and defers other names to SDKModel. GetSortField passes listed or
 * dotted names and returns an empty string otherwise.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionStatusHistoryInfo : SDKModel {
		public MissionStatusHistoryInfo() {
		}
		public virtual Guid mission_statushistory_id { get; set; }
		public virtual Guid mission_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual MissionStatus mission_status { get; set; }
		public virtual MissionLiveStatus mission_live_status { get; set; }
		public virtual GlobalMissionStatus global_mission_status { get; set; }
		public virtual DateTime stamp_utc { get; set; }
		/// <summary>
		/// user_id is nullable, so an entry may carry no user.
		/// </summary>
		public virtual Guid? user_id { get; set; }
		public virtual string internal_notes { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "mission_statushistory_id":
				return FieldType.GUID;
			case "mission_id":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			case "mission_status":
				return FieldType.INT;
			case "mission_live_status":
				return FieldType.INT;
			case "global_mission_status":
				return FieldType.INT;
			case "stamp_utc":
				return FieldType.DATETIME;
			case "user_id":
				return FieldType.GUID;
			case "internal_notes":
				return FieldType.STRING;
			default:
				return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// For example, "stamp_utc" returns itself, "sync_success_utc" has no dot and gives an
		/// empty string, and "mission.name" returns itself.
		/// </summary>
		public static new string GetSortField(string name) {
			switch (name) {
			case "mission_statushistory_id":
			case "mission_id":
			case "brand_id":
			case "mission_status":
			case "mission_live_status":
			case "global_mission_status":
			case "stamp_utc":
			case "user_id":
			case "internal_notes":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
