/*
 * A saved pipe for a mission, holding its name, three JSON strings, and the typed piping,
 * piping-settings and settings objects beside them. GetFieldType types the id and string columns
 * and defers other names to SDKModel. GetSortField rewrites the pipe name and returns listed or
 * dotted names.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class SavedPipeInfo : SDKModel {
		public SavedPipeInfo() {
		}
		public virtual Guid saved_pipe_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid mission_id { get; set; }
		public virtual string saved_pipe_name { get; set; }
		/// <summary>
		/// Neither these strings nor the typed members below carry JsonIgnore, so Newtonsoft.Json
		/// writes both forms.
		/// </summary>
		public virtual string piping_json { get; set; }
		public virtual string piping_settings_json { get; set; }
		public virtual string settings_json { get; set; }

		public Norrotec.SDK.Models.Piping.IncomingPipe[] piping { get; set; }
		public Norrotec.SDK.Models.Piping.IncomingPipeSettings[] piping_settings { get; set; }
		public Norrotec.SDK.Models.Piping.SavedPipeSettings settings { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "saved_pipe_id":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			case "mission_id":
				return FieldType.GUID;
			case "saved_pipe_name":
				return FieldType.STRING;
			case "piping_json":
				return FieldType.STRING;
			case "piping_settings_json":
				return FieldType.STRING;
			case "settings_json":
				return FieldType.STRING;
			default:
				return base.GetFieldType(name);
			}
		}
		public static new string GetSortField(string name) {
			switch (name) {
			// "saved_pipe_name" becomes "saved_pipe_name.sort". The names of the typed objects
			// pass unchanged even though GetFieldType does not type them.
			case "saved_pipe_name":
				return name + ".sort";
			case "saved_pipe_id":
			case "brand_id":
			case "mission_id":
			case "saved_pipe_name.sort":
			case "piping_json":
			case "piping_settings_json":
			case "settings_json":
			case "piping":
			case "piping_settings":
			case "settings":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
