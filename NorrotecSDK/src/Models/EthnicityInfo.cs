using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `ethnicity` 
	/// </summary>
	public class EthnicityInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid ethnicity_id { get; set; }
		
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
		public virtual string ethnicity_name { get; set; }
		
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
			// The timestamps are not listed, so the base class types them.
			switch (name)
			{
				case "ethnicity_id":
					return FieldType.GUID;
				case "priority":
					return FieldType.INT;
				case "external_identifier":
					return FieldType.STRING;
				case "ethnicity_name":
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
			// The name and token fields are redirected to their ".sort" variants; the
			// already-suffixed forms map to themselves.
			switch (name)
			{
				case "ethnicity_name":
				case "token":
					// Example: "token" becomes "token.sort".
					return (name+".sort");
				case "ethnicity_id":
				case "priority":
				case "external_identifier":
				case "ethnicity_name.sort":
				case "token.sort":
					return name;
				default:
					// Null or an unknown undotted name returns "".
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
