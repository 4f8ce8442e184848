using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `external_audience` 
	/// </summary>
	public class ExternalAudienceInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid external_audience_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string audience_name { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string audience_code { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool enabled { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual bool use_onboarding { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.Guid> specific_onboarding_id { get; set; }
		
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
			// specific_onboarding_id is a nullable Guid but is still reported as GUID, so a null
			// value carries the same type.
			switch (name)
			{
				case "external_audience_id":
					return FieldType.GUID;
				case "audience_name":
					return FieldType.STRING;
				case "audience_code":
					return FieldType.STRING;
				case "enabled":
					return FieldType.BOOL;
				case "use_onboarding":
					return FieldType.BOOL;
				case "specific_onboarding_id":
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
			// Only audience_name sorts on a ".sort" variant. audience_code sorts on its raw value.
			switch (name)
			{
				case "audience_name":
					// Example: "audience_name" becomes "audience_name.sort".
					return (name+".sort");
				case "audience_code":
				case "external_audience_id":
				case "audience_name.sort":
				case "enabled":
				case "use_onboarding":
				case "specific_onboarding_id":
					return name;
				default:
					// Null or an unknown undotted name gives ""; a dotted name is passed through
					// unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
