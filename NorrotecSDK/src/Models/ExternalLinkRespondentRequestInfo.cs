using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `external_link_respondent_request` 
	/// </summary>
	public class ExternalLinkRespondentRequestInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_link_respondent_request_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid brand_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Nullable<System.Guid> user_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Nullable<System.Guid> mission_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string respondent_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string respondent_data_json { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool should_process { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.DateTime process_after_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Int32 attempts { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool user_complete { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool profile_complete { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.DateTime requested_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string process_log { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Gets the field type of a field.
		/// </summary>
		/// <param name="name">The name of the field to get the type for.</param>
		public override FieldType GetFieldType(string name)
		{
			// user_id and mission_id are nullable Guids but still report GUID.
			// respondent_data_json is typed as a plain STRING.
			switch (name)
			{
				case "external_link_respondent_request_id":
					return FieldType.GUID;
				case "external_audience_id":
					return FieldType.GUID;
				case "brand_id":
					return FieldType.GUID;
				// A request may not yet be tied to a user, so this value can be null.
				case "user_id":
					return FieldType.GUID;
				case "mission_id":
					return FieldType.GUID;
				case "respondent_id":
					return FieldType.STRING;
				case "respondent_data_json":
					return FieldType.STRING;
				case "should_process":
					return FieldType.BOOL;
				// process_after_utc is non-nullable, so every request carries a time before which
				// it is not meant to be processed.
				case "process_after_utc":
					return FieldType.DATETIME;
				// attempts is an Int32 counter typed as INT.
				case "attempts":
					return FieldType.INT;
				case "user_complete":
					return FieldType.BOOL;
				case "profile_complete":
					return FieldType.BOOL;
				case "requested_utc":
					return FieldType.DATETIME;
				case "process_log":
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}
		
		/// <summary>
		/// Gets the field name to sort by.
		/// </summary>			
		/// <param name="name">The name of the column to get the database field name for</param>
		public static string GetSortField(string name)
		{
			// Every listed field sorts on its raw name, including the JSON payload and process_log
			// text.
			switch (name)
			{
				case "external_link_respondent_request_id":
				case "external_audience_id":
				case "respondent_data_json":
				case "brand_id":
				case "attempts":
				case "user_id":
				case "mission_id":
				case "respondent_id":
				case "user_complete":
				case "requested_utc":
				case "should_process":
				case "process_after_utc":
				case "profile_complete":
				case "process_log":
					return name;
				default:
					// Null or an unknown undotted name returns "". An unknown dotted name is
					// returned unchanged, so a caller can target a sub-field.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
