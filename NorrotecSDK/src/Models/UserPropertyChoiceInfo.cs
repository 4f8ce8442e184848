/*
 * Describes one selectable choice of a user property, linked through user_property_id. It has an
 * integer priority, a choice name, a choice value and timestamps, plus lookups for field types and
 * sort fields.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserPropertyChoiceInfo : SDKModel
	{
		public UserPropertyChoiceInfo() : base() { }
		
		public virtual System.Guid user_property_choice_id { get; set; }
		public virtual System.Guid user_property_id { get; set; }
		public virtual System.Int32 priority { get; set; }
		public virtual System.String choice_name { get; set; }
		public virtual System.String choice_value { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// sync_success_utc and patch_utc have no entry here and go to the base class.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_property_choice_id": return FieldType.GUID;
							case "user_property_id": return FieldType.GUID;
							case "priority": return FieldType.INT;
							case "choice_name": return FieldType.STRING;
							case "choice_value": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// choice_name and choice_value redirect to their ".sort" forms, so "choice_value" becomes
		/// "choice_value.sort". The ".sort" forms, the ids and priority return unchanged. Any other
		/// name without a dot gives "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
      							case "choice_name": 
							case "choice_value": return name + ".sort";
							case "user_property_choice_id": 
							case "user_property_id": 
							case "choice_name.sort": 
							case "priority": 
							case "choice_value.sort": return name;
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
