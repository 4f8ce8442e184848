using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `global_cost_tier` 
	/// </summary>
	public class GlobalCostTierInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid global_cost_tier_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string global_cost_tier_name { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual decimal cost_modifier { get; set; }
		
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
			// cost_modifier is a DECIMAL, so multiplier values are kept exact.
			switch (name)
			{
				case "global_cost_tier_id":
					return FieldType.GUID;
				case "global_cost_tier_name":
					return FieldType.STRING;
				case "cost_modifier":
					return FieldType.DECIMAL;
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
			// The name field sorts on its ".sort" variant; the id and cost_modifier sort on their
			// raw names.
			switch (name)
			{
				case "global_cost_tier_name":
					// Example: "global_cost_tier_name" becomes "global_cost_tier_name.sort".
					return (name+".sort");
				case "global_cost_tier_id":
				case "global_cost_tier_name.sort":
				case "cost_modifier":
					return name;
			}

			// Reached for any unlisted name. Null or an undotted name gives ""; a dotted name
			// passes through unchanged.
			if (name == null || name.IndexOf('.') < 0)
			{
				return "";
			}

			return name;
		}
	}
}
