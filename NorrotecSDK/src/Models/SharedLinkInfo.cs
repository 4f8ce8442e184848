/*
 * Models a shared link to a mission: its brand, the creating and modifying users, kind, enabled
 * flag, expiry and an optional parent link. No member carries an ignore setting. GetFieldType and
 * the static GetSortField give the same kind of name lookups as the other models here, covering
 * the same ten names.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class SharedLinkInfo: SharedLinkBase
	{
		public SharedLinkInfo() { }
		
		public virtual System.Guid shared_link_id { get; set; }
		
		public virtual System.Guid brand_id { get; set; }
		
		public virtual System.Guid user_id_generator { get; set; }
		
		public virtual System.Nullable<System.Guid> user_id_modifier { get; set; }
		
		public virtual bool enabled { get; set; }
		
		public virtual string shared_link_url { get; set; }
		
		public virtual System.Guid mission_id { get; set; }
		
		public virtual SharedLinkKind shared_link_kind { get; set; }
		
		public virtual System.DateTime expire_utc { get; set; }
		
		public virtual System.Nullable<System.Guid> parent_shared_link_id { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// mission_last_updated_utc from SharedLinkBase is not listed, so it falls through to
		/// STRING, as do unknown and null names.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "shared_link_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "user_id_generator": return FieldType.GUID;
				case "user_id_modifier": return FieldType.GUID;
				case "enabled": return FieldType.BOOL;
				case "shared_link_url": return FieldType.STRING;
				case "mission_id": return FieldType.GUID;
				case "shared_link_kind": return FieldType.INT;
				case "expire_utc": return FieldType.DATETIME;
				case "parent_shared_link_id": return FieldType.GUID;
				default: return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// Each of the ten listed names returns unchanged, with no text suffix.
		/// mission_last_updated_utc has no dot, so it returns an empty string.
		/// </summary>
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "shared_link_id" : return name;
				case "brand_id" : return name;
				case "user_id_generator" : return name;
				case "user_id_modifier" : return name;
				case "shared_link_kind" : return name;
				case "enabled" : return name;
				case "shared_link_url" : return name;
				case "mission_id" : return name;
				case "expire_utc" : return name;
				case "parent_shared_link_id" : return name;
			}
			// Dotted names pass through; other names give an empty string.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
