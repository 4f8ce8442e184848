/*
 * Tracks one schema upgrade request: who asked, its kind and status enums, a schema version
 * string, its created, started and completed times, a process log and a dry_run flag. GetFieldType
 * types every listed column, with the enums as INT, and defers other names to SDKModel.
 * GetSortField returns listed or dotted names and an empty string otherwise.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class SchemaUpgradeRequestInfo : SDKModel {
		public SchemaUpgradeRequestInfo() {
		}
		public virtual Guid schema_upgrade_request_id { get; set; }
		public virtual Guid user_id { get; set; }
		public virtual SchemaUpgradeRequestKind schema_upgrade_request_kind { get; set; }
		public virtual SchemaUpgradeRequestStatus schema_upgrade_request_status { get; set; }
		public virtual string schema_version { get; set; }
		public virtual DateTime created_utc { get; set; }
		/// <summary>
		/// created_utc always holds a value, while started_utc and completed_utc may be null.
		/// </summary>
		public virtual DateTime? started_utc { get; set; }
		public virtual DateTime? completed_utc { get; set; }
		public virtual string process_log { get; set; }
		public virtual bool dry_run { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "schema_upgrade_request_id":
				return FieldType.GUID;
			case "user_id":
				return FieldType.GUID;
			case "schema_upgrade_request_kind":
				return FieldType.INT;
			case "schema_upgrade_request_status":
				return FieldType.INT;
			case "schema_version":
				return FieldType.STRING;
			case "created_utc":
				return FieldType.DATETIME;
			case "started_utc":
				return FieldType.DATETIME;
			case "completed_utc":
				return FieldType.DATETIME;
			case "process_log":
				return FieldType.STRING;
			case "dry_run":
				return FieldType.BOOL;
			default:
				return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// For example, "dry_run" returns "dry_run", "process_log.x" passes because it contains a
		/// dot, and null gives an empty string.
		/// </summary>
		public static new string GetSortField(string name) {
			switch (name) {
			case "schema_upgrade_request_id":
			case "user_id":
			case "schema_upgrade_request_kind":
			case "schema_upgrade_request_status":
			case "schema_version":
			case "created_utc":
			case "started_utc":
			case "completed_utc":
			case "process_log":
			case "dry_run":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
