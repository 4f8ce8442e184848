/*
 * Defines a user property (name, group and priority) on top of the choices array from
 * UserPropertyBase, with field-type and sort-field lookups.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserPropertyInfo : UserPropertyBase
	{
		public UserPropertyInfo() : base() { }
		
		public virtual System.Guid user_property_id { get; set; }
		public virtual System.String property_name { get; set; }
		public virtual System.String group_name { get; set; }
		public virtual System.Int32 priority { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// The inherited choices array and both timestamps have no entry here, so they resolve
		/// through the base chain.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_property_id": return FieldType.GUID;
							case "property_name": return FieldType.STRING;
							case "group_name": return FieldType.STRING;
							case "priority": return FieldType.INT;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// property_name and group_name become their ".sort" names. A name that matches no case
		/// leaves the switch and reaches the dot test below, so "choices" gives "" and "a.b" is
		/// returned as given.
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "property_name": 
							case "group_name": return name + ".sort";
      							case "user_property_id": 
							case "property_name.sort": 
							case "group_name.sort": 
							case "priority": return name;
      						}
		if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
		}   

   		

		
	}
}
