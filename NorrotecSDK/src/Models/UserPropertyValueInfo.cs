/*
 * Records a user's selected choice for a property by linking the user and choice ids. It also
 * carries the choice name, choice value and property name as plain strings, with type and
 * sort-field lookups.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserPropertyValueInfo : SDKModel
	{
		public UserPropertyValueInfo() : base() { }
		
		public virtual System.Guid user_property_value_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual System.Guid user_property_choice_id { get; set; }
		
		/// <summary>
		/// These three strings have no type entry in GetFieldType, yet GetSortField accepts them
		/// unchanged, without a ".sort" redirect.
		/// </summary>
		public System.String choice_name { get; set; }
		public System.String choice_value { get; set; }
		public System.String property_name { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// Only the three ids are typed here. Every other name goes to the base class.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_property_value_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "user_property_choice_id": return FieldType.GUID;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Listed names return unchanged. The timestamps and any other name without a dot give "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "user_property_value_id": 
							case "user_id": 
							case "user_property_choice_id": 
							case "choice_name": 
							case "choice_value": 
							case "property_name": return name;
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
