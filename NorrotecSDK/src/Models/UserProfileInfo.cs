/*
 * Holds a user's profile: stored lookup ids, address, personal fields and timestamps, followed by
 * completion figures, devices, languages and a display-name string for each lookup. GetFieldType
 * gives the value type for each stored column, including two JSON columns declared only on the
 * UserProfile subclass. GetSortField accepts almost every declared property name as-is, with no
 * ".sort" redirects. Non-virtual members have no entry in GetFieldType.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserProfileInfo : SDKModel
	{
		public UserProfileInfo() : base() { }
		
		public virtual System.Guid user_profile_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		/// <summary>
		/// Optional references are stored as nullable Guids, so null marks an unset value rather
		/// than Guid.Empty. GetFieldType still reports each of them as GUID.
		/// </summary>
		public virtual Nullable<System.Guid> ethnicity_id { get; set; }
		public virtual Nullable<System.Guid> ethnicity_cultural_id { get; set; }
		public virtual Nullable<System.Guid> region_id { get; set; }
		public virtual Nullable<System.Guid> relationship_id { get; set; }
		public virtual Nullable<System.Guid> education_id { get; set; }
		public virtual Nullable<System.Guid> parenting_id { get; set; }
		public virtual Nullable<System.Guid> household_id { get; set; }
		public virtual Nullable<System.Guid> income_level_id { get; set; }
		public virtual Nullable<System.Guid> blog_status_id { get; set; }
		public virtual Nullable<System.Guid> employment_id { get; set; }
		public virtual Nullable<System.Guid> state_id { get; set; }
		public virtual Nullable<System.Guid> industry_id { get; set; }
		public virtual Nullable<System.Guid> industry_title_id { get; set; }
		public virtual System.String address1 { get; set; }
		public virtual System.String address2 { get; set; }
		public virtual System.String city { get; set; }
		public virtual System.String zip_code { get; set; }
		/// <summary>
		/// Nullable, so an unknown count stays null instead of 0. GetFieldType reports it as INT.
		/// </summary>
		public virtual Nullable<System.Int32> children_count { get; set; }
		public virtual Nullable<System.Boolean> is_student { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual Nullable<System.DateTime> retired_utc { get; set; }
		public virtual Nullable<System.DateTime> birthdate { get; set; }
		/// <summary>
		/// profile_state and gender are enums, but GetFieldType reports both as INT.
		/// </summary>
		public virtual ProfileState profile_state { get; set; }
		public virtual System.String biography { get; set; }
		public virtual Gender gender { get; set; }
		public virtual System.String blog_url { get; set; }
		/// <summary>
		/// Stored as a raw string. GetFieldType reports it as STRING.
		/// </summary>
		public virtual System.String children_json { get; set; }
		
		/// <summary>
		/// Members from here through state_short are not virtual, unlike the stored columns above.
		/// None of them has an entry in GetFieldType, so they resolve through the base class.
		/// </summary>
		public Nullable<System.DateTime> locked_until_utc { get; set; }
		public ComputingDeviceInfo[] computing_devices { get; set; }
		/// <summary>
		/// Decimal percentages paired with string arrays of missing item names. They are plain
		/// values and have no type entry.
		/// </summary>
		public System.Decimal completion_percentage { get; set; }
		public System.String[] completion_missing { get; set; }
		public System.Decimal completion_optional_percentage { get; set; }
		public System.String[] completion_optional_missing { get; set; }
		public Nullable<System.Guid> country_id { get; set; }
		public System.String country_code { get; set; }
		public LanguageInfo[] languages { get; set; }
		public System.Boolean has_children { get; set; }
		public System.String state_short { get; set; }
		
		/// <summary>
		/// Display-name strings that sit alongside the lookup ids. GetFieldType has no entry for
		/// any of them, while GetSortField accepts all twelve unchanged.
		/// </summary>
		public System.String ethnicity_name { get; set; }
		public System.String ethnicity_cultural_name { get; set; }
		public System.String region_name { get; set; }
		public System.String relationship_name { get; set; }
		public System.String education_name { get; set; }
		public System.String parenting_name { get; set; }
		public System.String household_name { get; set; }
		public System.String blog_status_name { get; set; }
		public System.String income_level_name { get; set; }
		public System.String employment_name { get; set; }
		public System.String industry_name { get; set; }
		public System.String industry_title_name { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// Covers the stored columns of this class plus computing_devices_json and languages_json,
		/// which are declared only on UserProfile, so one lookup serves both types. Nullable and
		/// non-nullable ids alike report GUID.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_profile_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "ethnicity_id": return FieldType.GUID;
							case "ethnicity_cultural_id": return FieldType.GUID;
							case "region_id": return FieldType.GUID;
							case "relationship_id": return FieldType.GUID;
							case "education_id": return FieldType.GUID;
							case "parenting_id": return FieldType.GUID;
							case "household_id": return FieldType.GUID;
							case "income_level_id": return FieldType.GUID;
							case "blog_status_id": return FieldType.GUID;
							case "employment_id": return FieldType.GUID;
							case "state_id": return FieldType.GUID;
							case "industry_id": return FieldType.GUID;
							case "industry_title_id": return FieldType.GUID;
							case "address1": return FieldType.STRING;
							case "address2": return FieldType.STRING;
							case "city": return FieldType.STRING;
							case "zip_code": return FieldType.STRING;
							case "children_count": return FieldType.INT;
							case "is_student": return FieldType.BOOL;
							case "stamp_utc": return FieldType.DATETIME;
							case "retired_utc": return FieldType.DATETIME;
							case "birthdate": return FieldType.DATETIME;
							case "profile_state": return FieldType.INT;
							case "biography": return FieldType.STRING;
							case "gender": return FieldType.INT;
							case "blog_url": return FieldType.STRING;

							
							
							// These two names match properties of the UserProfile subclass rather
							// than of this class.
							case "computing_devices_json": return FieldType.STRING;
							case "languages_json": return FieldType.STRING;
							case "children_json": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Each listed name returns itself, and none is redirected to a ".sort" variant. Every
		/// declared property except sync_success_utc and patch_utc is listed. The list also
		/// includes UserProfile's children_details, computing_devices_json and languages_json.
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "user_profile_id": 
							case "relationship_id": 
							case "income_level_id": 
							case "employment_name": 
							case "user_id": 
							case "ethnicity_id": 
							case "education_id": 
							case "parenting_id": 
							case "household_id": 
							case "country_code": 
							case "has_children": 
							case "ethnicity_cultural_id": 
							case "completion_percentage": 
							case "region_id": 
							case "stamp_utc": 
							case "birthdate": 
							case "biography": 
							case "languages": 
							case "blog_status_id": 
							case "children_count": 
							case "languages_json": 
							case "ethnicity_name": 
							case "education_name": 
							case "parenting_name": 
							case "household_name": 
							case "employment_id": 
							case "profile_state": 
							case "children_json": 
							case "industry_name": 
							case "state_id": 
							case "address1": 
							case "address2": 
							case "zip_code": 
							case "blog_url": 
							case "industry_id": 
							case "retired_utc": 
							case "state_short": 
							case "region_name": 
							case "industry_title_id": 
							case "computing_devices": 
							case "relationship_name": 
							case "income_level_name": 
							case "city": 
							case "is_student": 
							case "country_id": 
							case "gender": 
							case "computing_devices_json": 
							case "locked_until_utc": 
							case "children_details": 
							case "blog_status_name": 
							case "completion_missing": 
							case "completion_optional_percentage": 
							case "completion_optional_missing": 
							case "ethnicity_cultural_name": 
							case "industry_title_name": return name;
						// patch_utc therefore yields "", and a dotted path such as "a.b" is
						// returned as given.
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
