/*
 * A research type inside a group, with a name, description, priority, is_other and is_none flags,
 * a kind enum and the nested group object. GetFieldType types the scalar columns, including the
 * kind as INT, and leaves other names to SDKModel. GetSortField rewrites name and passes listed or
 * dotted names.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class ResearchTypeInfo : SDKModel {
		public ResearchTypeInfo() {
		}
		public virtual Guid research_type_id { get; set; }
		public virtual Guid research_type_group_id { get; set; }
		public virtual string name { get; set; }
		public virtual string description { get; set; }
		public virtual int priority { get; set; }
		public virtual bool is_other { get; set; }
		public virtual bool is_none { get; set; }
		public virtual ResearchTypeKind research_type_kind { get; set; }

		/// <summary>
		/// The nested group is not typed by GetFieldType but is accepted as a sort name by
		/// GetSortField.
		/// </summary>
		public ResearchTypeGroup research_type_group { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "research_type_id":
				return FieldType.GUID;
			case "research_type_group_id":
				return FieldType.GUID;
			case "name":
				return FieldType.STRING;
			case "description":
				return FieldType.STRING;
			case "priority":
				return FieldType.INT;
			case "is_other":
				return FieldType.BOOL;
			case "is_none":
				return FieldType.BOOL;
			case "research_type_kind":
				return FieldType.INT;
			default:
				return base.GetFieldType(name);
			}
		}
		public static new string GetSortField(string name) {
			switch (name) {
			// "name" becomes "name.sort". For example, "research_type_group.name" passes because
			// it contains a dot, while "patch_utc" gives an empty string.
			case "name":
				return name + ".sort";
			case "research_type_id":
			case "research_type_group_id":
			case "name.sort":
			case "description":
			case "priority":
			case "is_other":
			case "is_none":
			case "research_type_kind":
			case "research_type_group":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
