using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `education` 
	/// </summary>
	public class EducationInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid education_id { get; set; }
		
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
		public virtual string education_name { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string token { get; set; }
		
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
			// The timestamp fields are not listed, so the base class decides their type.
			switch (name)
			{
				case "education_id":
					return FieldType.GUID;
				case "priority":
					return FieldType.INT;
				case "external_identifier":
					return FieldType.STRING;
				case "education_name":
					return FieldType.STRING;
				case "token":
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
			// The two text fields sort on their ".sort" variants; ids, priority and
			// external_identifier sort on the raw field.
			switch (name)
			{
				case "education_name":
				case "token":
					// Example: "token" becomes "token.sort".
					return (name+".sort");
				case "education_id":
				case "priority":
				case "external_identifier":
				case "education_name.sort":
				case "token.sort":
					return name;
				default:
					// Null or an unknown undotted name returns ""; an unknown dotted name is
					// returned unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
