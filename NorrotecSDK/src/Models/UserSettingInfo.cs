/*
 * Stores one per-user setting as a key and value string pair within a UserSettingArea, with a
 * description. It also maps its fields to types and sort names.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserSettingInfo : SDKModel
	{
		public UserSettingInfo() : base() { }
		
		public virtual System.Guid user_setting_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		/// <summary>
		/// area is an enum that GetFieldType reports as INT.
		/// </summary>
		public virtual UserSettingArea area { get; set; }
		public virtual System.String key { get; set; }
		public virtual System.String value { get; set; }
		public virtual System.String description { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_setting_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "area": return FieldType.INT;
							case "key": return FieldType.STRING;
							case "value": return FieldType.STRING;
							case "description": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Only key is redirected, so "key" becomes "key.sort". value and description sort as
		/// themselves. Unmatched names without a dot give "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "key": return name + ".sort";
							case "user_setting_id": 
							case "user_id": 
							case "area": 
							case "key.sort": 
							case "value": 
							case "description": return name;
      						}
		if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
		}   

   		

		
	}
}
