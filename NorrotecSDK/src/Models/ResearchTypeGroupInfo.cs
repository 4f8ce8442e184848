/*
 * A research type group with a name, description and priority. GetFieldType types these columns
 * and defers other names to SDKModel. GetSortField turns requested names into sort fields.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class ResearchTypeGroupInfo : SDKModel {
		public ResearchTypeGroupInfo() {
		}
		public virtual Guid research_type_group_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual int priority { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "research_type_group_id":
				return FieldType.GUID;
			case "name":
				return FieldType.STRING;
			case "description":
				return FieldType.STRING;
			case "priority":
				return FieldType.INT;
			default:
				return base.GetFieldType(name);
			}
		}
		public static new string GetSortField(string name) {
			switch (name) {
			// Sorting by "name" becomes "name.sort", and "name.sort" itself comes back unchanged,
			// so both requests yield the same field. By contrast, "priority" simply stays
			// "priority".
			case "name":
				return name + ".sort";
			case "research_type_group_id":
			case "name.sort":
			case "description":
			case "priority":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
