/*
 * Describes one identity-verification record and tells the SDK how to treat each of its fields.
 * Verification adds nothing to VerificationInfo, which holds the data and derives from SDKModel.
 * GetFieldType maps a property name to its value kind for the model's own fields and hands every
 * other name to SDKModel. The static GetSortField turns a field name into the name to sort on.
 */
using System;

namespace Norrotec.SDK.Models {
	public class Verification : VerificationInfo { 
		public Verification() {	}
	}
	public class VerificationInfo : Norrotec.SDK.SDKModel { 
		public VerificationInfo() {	}
		public virtual System.Guid verification_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual System.Nullable<System.Guid> user_id_operator { get; set; }
		public virtual NorrotecEnums.VerificationStatus verification_status { get; set; }
		public virtual System.DateTime requested_utc { get; set; }
		public virtual System.Nullable<System.DateTime> attempted_utc { get; set; }
		public virtual int attempts { get; set; }
		public virtual string response_json { get; set; }
		public virtual string verification_log { get; set; }
		public virtual string country_code { get; set; }
		public virtual string first_name { get; set; }
		public virtual string last_name { get; set; }
		public virtual string address1 { get; set; }
		public virtual string city { get; set; }
		public virtual string zip_code { get; set; }
		public virtual System.Nullable<System.DateTime> birthdate { get; set; }
		public virtual string state_long { get; set; }
		public virtual string mobile_phone { get; set; }
		public virtual string gender_string { get; set; }
		public virtual string verification_email { get; set; }
		public virtual System.Nullable<int> min_age { get; set; }
		public virtual System.Nullable<bool> retry { get; set; }
		public virtual string duplicate_reason { get; set; }
		public virtual System.Nullable<NorrotecEnums.VerificationKind> verification_kind { get; set; }
		public UserSimple user_info { get; set; }
		public string email { get; set; }
		public IDPair[] response_errors { get; set; }
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		/// <summary>
		/// Names are matched exactly and case-sensitively. user_info, email, response_errors,
		/// sync_success_utc, patch_utc and any unknown name fall through to SDKModel's mapping.
		/// </summary>
		public override NorrotecEnums.FieldType GetFieldType(string name) {
			switch (name) {
				case "verification_id": return NorrotecEnums.FieldType.GUID;
				case "user_id": return NorrotecEnums.FieldType.GUID;
				case "user_id_operator": return NorrotecEnums.FieldType.GUID;
				// Enum-backed fields such as this status, and verification_kind below, are
				// reported as INT rather than as their enum type.
				case "verification_status": return NorrotecEnums.FieldType.INT;
				case "requested_utc": return NorrotecEnums.FieldType.DATETIME;
				case "attempted_utc": return NorrotecEnums.FieldType.DATETIME;
				case "attempts": return NorrotecEnums.FieldType.INT;
				case "response_json": return NorrotecEnums.FieldType.STRING;
				case "verification_log": return NorrotecEnums.FieldType.STRING;
				case "country_code": return NorrotecEnums.FieldType.STRING;
				case "first_name": return NorrotecEnums.FieldType.STRING;
				case "last_name": return NorrotecEnums.FieldType.STRING;
				case "address1": return NorrotecEnums.FieldType.STRING;
				case "city": return NorrotecEnums.FieldType.STRING;
				case "zip_code": return NorrotecEnums.FieldType.STRING;
				case "birthdate": return NorrotecEnums.FieldType.DATETIME;
				case "state_long": return NorrotecEnums.FieldType.STRING;
				case "mobile_phone": return NorrotecEnums.FieldType.STRING;
				case "gender_string": return NorrotecEnums.FieldType.STRING;
				case "verification_email": return NorrotecEnums.FieldType.STRING;
				case "min_age": return NorrotecEnums.FieldType.INT;
				case "retry": return NorrotecEnums.FieldType.BOOL;
				case "duplicate_reason": return NorrotecEnums.FieldType.STRING;
				case "verification_kind": return NorrotecEnums.FieldType.INT;
		}
		return base.GetFieldType(name);
	}	

	/// <summary>
	/// Text fields get a ".keyword" suffix, so "city" becomes "city.keyword"; the other listed
	/// fields are returned unchanged.
	/// </summary>
	public static string GetSortField(string name) { 
		switch (name) {
					case "country_code": 
					case "mobile_phone": 
					case "first_name": 
					case "state_long": 
					case "last_name": 
					case "address1": 
					case "zip_code": 
					case "city": 
					case "gender_string": 
					case "verification_email": 
					case "email": 
						return name + ".keyword";
					case "birthdate": 
					case "user_info": 
					case "attempts": 
					case "requested_utc": 
					case "attempted_utc": 
					case "response_json": 
					case "retry": 
					case "verification_id": 
					case "response_errors": 
					case "user_id": 
					case "min_age": 
					case "user_id_operator": 
					case "verification_log": 
					case "duplicate_reason": 
					case "verification_status": 
					case "verification_kind": 
						// Non-text fields, including GUIDs, dates, numbers, flags, enums and the
						// nested user_info, sort under their own name.
						return name;
			}
			// For unlisted names, null or a name without a dot gives an empty string, so
			// "sync_success_utc" yields "". A dotted path such as "user_info.first_name" is passed
			// through as is.
			if (name == null || name.IndexOf('.') < 0) { return ""; }
			return name;
		}
	}
}
