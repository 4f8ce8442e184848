/*
 * Lightweight user summary holding identity, names, handle, location, status, kind, verification
 * flag, creation time, profile photo and thumbnail flags.
 */
using System;

namespace Norrotec.SDK.Models {
	public class UserSimple { 
        public virtual System.Guid user_id { get; set; }
        public virtual System.Nullable<System.Guid> user_profile_id { get; set; }
        public virtual string first_name { get; set; }
        public virtual string last_name { get; set; }
        public virtual string handle { get; set; }
        public virtual string location { get; set; }
        public virtual NorrotecEnums.UserStatus status { get; set; }
        public virtual NorrotecEnums.UserKind kind { get; set; }
		public bool is_identity_verified { get; set; }
		public DateTime? created_utc { get; set; }
        public virtual AssetData profile_photo { get; set; }
		public bool has_admin_thumb { get; set; }
		public bool has_member_thumb { get; set; }

		/// <summary>
		/// UserSimple does not derive from SDKModel, so this builds a new User on every call and
		/// returns User's type for the name; typing therefore always matches User's mapping.
		/// </summary>
		public NorrotecEnums.FieldType GetFieldType(string name) {
			return new Norrotec.SDK.Models.User().GetFieldType(name);
		}
	}
}
