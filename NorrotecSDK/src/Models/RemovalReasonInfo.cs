/*
 * A named removal reason with a priority and an is_other flag. GetFieldType types its four columns
 * and defers other names to SDKModel. GetSortField maps requested names to sort fields.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class RemovalReasonInfo : SDKModel {
		public RemovalReasonInfo() {
		}
		public virtual Guid removal_reason_id { get; set; }
		public virtual string name { get; set; }
		public virtual int priority { get; set; }
		public virtual bool is_other { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "removal_reason_id":
				return FieldType.GUID;
			case "name":
				return FieldType.STRING;
			case "priority":
				return FieldType.INT;
			case "is_other":
				return FieldType.BOOL;
			default:
				return base.GetFieldType(name);
			}
		}
		public static new string GetSortField(string name) {
			switch (name) {
			// "name" is rewritten to "name.sort", and "name.sort" is also accepted unchanged. Any
			// other dotted name passes, and unlisted names without a dot give an empty string.
			case "name":
				return name + ".sort";
			case "removal_reason_id":
			case "name.sort":
			case "priority":
			case "is_other":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
