/*
 * Links one phase response by id to its mission response, phase, user, user profile and brand.
 * GetFieldType reports all six ids as GUID and passes other names to SDKModel. GetSortField
 * returns a listed or dotted name and an empty string otherwise.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class PhaseResponseInfo : SDKModel {
		public PhaseResponseInfo() {
		}
		public virtual Guid phase_response_id { get; set; }
		public virtual Guid mission_response_id { get; set; }
		public virtual Guid phase_id { get; set; }
		public virtual Guid user_id { get; set; }
		public virtual Guid user_profile_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "phase_response_id":
				return FieldType.GUID;
			case "mission_response_id":
				return FieldType.GUID;
			case "phase_id":
				return FieldType.GUID;
			case "user_id":
				return FieldType.GUID;
			case "user_profile_id":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			default:
				return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// For example, "user_id" returns "user_id", while null or "patch_utc" returns an empty
		/// string.
		/// </summary>
		public static new string GetSortField(string name) {
			switch (name) {
			case "phase_response_id":
			case "mission_response_id":
			case "phase_id":
			case "user_id":
			case "user_profile_id":
			case "brand_id":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
