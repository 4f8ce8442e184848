using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `employment` 
	/// </summary>
	public class EmploymentInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid employment_id { get; set; }
		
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
		public virtual string employment_name { get; set; }
		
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
			// Same shape as the other demographic lookups; the timestamps fall to the base class.
			switch (name)
			{
				case "employment_id":
					return FieldType.GUID;
				case "priority":
					return FieldType.INT;
				case "external_identifier":
					return FieldType.STRING;
				case "employment_name":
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
			// The name and token fields sort on their ".sort" variants; the rest sort on the raw
			// field.
			switch (name)
			{
				case "employment_name":
				case "token":
					// Example: "employment_name" becomes "employment_name.sort".
					return (name+".sort");
				case "employment_id":
				case "priority":
				case "external_identifier":
				case "employment_name.sort":
				case "token.sort":
					return name;
				default:
					// Null or an unknown undotted name returns ""; a dotted name passes through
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
