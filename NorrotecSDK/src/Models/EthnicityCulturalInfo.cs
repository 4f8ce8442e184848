using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `ethnicity_cultural` 
	/// </summary>
	public class EthnicityCulturalInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid ethnicity_cultural_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual int priority { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string external_identifier { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string ethnicity_cultural_name { get; set; }
		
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
			// There is no token field here, unlike the ethnicity model.
			switch (name)
			{
				case "ethnicity_cultural_id":
					return FieldType.GUID;
				case "priority":
					return FieldType.INT;
				case "external_identifier":
					return FieldType.STRING;
				case "ethnicity_cultural_name":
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
			// Only the name field has a ".sort" variant. Listed names return early from the
			// switch.
			switch (name)
			{
				case "ethnicity_cultural_name":
					// Example: "ethnicity_cultural_name" becomes "ethnicity_cultural_name.sort".
					return (name+".sort");
				case "ethnicity_cultural_id":
				case "priority":
				case "external_identifier":
				case "ethnicity_cultural_name.sort":
					return name;
			}

			// Reached for any unlisted name. Null or an undotted name gives ""; a dotted name is
			// returned unchanged.
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}

			return name;
		}
	}
}
