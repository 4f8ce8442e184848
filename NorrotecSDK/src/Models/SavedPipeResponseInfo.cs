/*
 * Records a completed saved pipe response: its pipe, brand and mission response, its completion
 * time, the typed response and piped answers, and the action setting ids. GetFieldType and
 * GetSortField also accept names that are declared only on the derived SavedPipeResponse, so the
 * lookups cover both classes.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class SavedPipeResponseInfo : SDKModel {
		public SavedPipeResponseInfo() {
		}
		public virtual Guid saved_pipe_response_id { get; set; }
		public virtual Guid saved_pipe_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid mission_response_id { get; set; }
		public virtual DateTime completed_utc { get; set; }

		public PipedActionResponse response { get; set; }
		public PipedActionResponse[] piped_answers { get; set; }
		public Guid[] response_action_setting_ids { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "saved_pipe_response_id":
				return FieldType.GUID;
			case "saved_pipe_id":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			case "mission_response_id":
				return FieldType.GUID;
			case "completed_utc":
				return FieldType.DATETIME;
			// response_json and piped_answers_json exist only on SavedPipeResponse, where
			// JsonIgnore hides them, yet they are typed here as STRING.
			case "response_json":
				return FieldType.STRING;
			case "piped_answers_json":
				return FieldType.STRING;
			default:
				return base.GetFieldType(name);
			}
		}
		public static new string GetSortField(string name) {
			switch (name) {
			case "saved_pipe_response_id":
			case "saved_pipe_id":
			case "brand_id":
			case "mission_response_id":
			case "completed_utc":
			case "response_json":
			case "piped_answers_json":
			case "response":
			case "piped_answers":
			// user_id and mission_id are likewise declared only on SavedPipeResponse. For example,
			// "user_id" returns "user_id".
			case "user_id":
			case "mission_id":
			case "response_action_setting_ids":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
