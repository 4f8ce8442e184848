using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `external_audience_manager` 
	/// </summary>
	public class ExternalAudienceManagerInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_manager_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid user_id { get; set; }
		
		/// <summary>
		/// The email of the manager
		/// </summary>
		public string email { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Gets the field type of a field.
		/// </summary>
		/// <param name="name">The name of the field to get the type for.</param>
		public override FieldType GetFieldType(string name)
		{
			// email is not listed here, so its type comes from the base class even though it sorts
			// as a keyword field.
			switch (name)
			{
				case "external_audience_manager_id":
					return FieldType.GUID;
				case "external_audience_id":
					return FieldType.GUID;
				case "user_id":
					return FieldType.GUID;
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
			// email sorts on "email.keyword"; the id fields sort on their raw names.
			switch (name)
			{
				case "email":
					return (name+".keyword");
				case "external_audience_manager_id":
				case "external_audience_id":
				case "user_id":
					return name;
			}

			// Reached for any unlisted name. Null or an undotted name returns ""; a dotted name is
			// returned unchanged.
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}

			return name;
		}
	}
}
