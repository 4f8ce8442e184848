/*
 * Defines a setting template by area and key, with a default value, display name and description.
 * It uses the same area and key fields as the per-user setting and provides type and sort-field
 * lookups.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserSettingTemplateInfo : SDKModel
	{
		public UserSettingTemplateInfo() : base() { }
		
		public virtual System.Guid user_setting_template_id { get; set; }
		public virtual UserSettingArea area { get; set; }
		public virtual System.String key { get; set; }
		public virtual System.String default_value { get; set; }
		public virtual System.String default_display_name { get; set; }
		public virtual System.String default_description { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// area reports INT, and every other listed field apart from the id reports STRING.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_setting_template_id": return FieldType.GUID;
							case "area": return FieldType.INT;
							case "key": return FieldType.STRING;
							case "default_value": return FieldType.STRING;
							case "default_display_name": return FieldType.STRING;
							case "default_description": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Only key maps to "key.sort". The default_* fields and the id return as given, and
		/// "patch_utc" gives "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "key": return name + ".sort";
							case "user_setting_template_id": 
							case "area": 
							case "key.sort": 
							case "default_value": 
							case "default_display_name": 
							case "default_description": return name;
      						}
		if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
		}   

   		

		
	}
}
