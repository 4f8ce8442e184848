/*
 * Records one backfill request for a mission: who made it, its brand, a start time with an
 * optional end, a response limit and a sequence number. GetFieldType types each column, with
 * start_utc and end_utc as DATETIME, and sends other names to SDKModel. GetSortField returns
 * listed or dotted names and an empty string otherwise.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class MissionBackfillRequestInfo : SDKModel {
		public MissionBackfillRequestInfo() {
		}
		public virtual Guid mission_backfill_request_id { get; set; }
		public virtual Guid user_id_creator { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid mission_id { get; set; }
		public virtual DateTime start_utc { get; set; }
		public virtual DateTime? end_utc { get; set; }
		public virtual int response_limit { get; set; }
		public virtual int sequence { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		/// <summary>
		/// sync_success_utc and patch_utc are not listed, so their type comes from the base class.
		/// </summary>
		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "mission_backfill_request_id":
				return FieldType.GUID;
			case "user_id_creator":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			case "mission_id":
				return FieldType.GUID;
			case "start_utc":
				return FieldType.DATETIME;
			case "end_utc":
				return FieldType.DATETIME;
			case "response_limit":
				return FieldType.INT;
			case "sequence":
				return FieldType.INT;
			default:
				return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// For example, "sequence" returns "sequence", while null or "patch_utc" returns an empty
		/// string.
		/// </summary>
		public static new string GetSortField(string name) {
			switch (name) {
			case "mission_backfill_request_id":
			case "user_id_creator":
			case "brand_id":
			case "mission_id":
			case "start_utc":
			case "end_utc":
			case "response_limit":
			case "sequence":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
