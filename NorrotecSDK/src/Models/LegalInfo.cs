/*
 * Model for a legal item: token, caption, content and link text, an int priority, an optional UTC
 * activation and deactivation window, and enabled, external and opt-in flags. GetFieldType maps
 * each of its own eleven data properties to a FieldType. Every other name goes to the SDKModel
 * base, including sync_success_utc and patch_utc. The static GetSortField turns a requested
 * property name into the name used for sorting.
 */
namespace Norrotec.SDK.Models
{
	using System;
		
	public class LegalInfo : Norrotec.SDK.SDKModel
	{
		public LegalInfo()
		{
		}
		
		
		public virtual System.Guid legal_id { get; set; }
		
		
		public virtual string token { get; set; }
		
		
		public virtual string caption { get; set; }
		
		
		public virtual int priority { get; set; }
		
		
		public virtual System.DateTime? activated_utc { get; set; }
		
		
		public virtual System.DateTime? deactivated_utc { get; set; }
		
		public virtual bool enabled { get; set; }
		
		
		public virtual bool is_external { get; set; }
		
		
		public virtual bool is_opt_in { get; set; }
		
		public virtual string content { get; set; }
		
		
		public virtual string link { get; set; }
	
		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }
	
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "legal_id": return FieldType.GUID;
				case "token": return FieldType.STRING;
				case "caption": return FieldType.STRING;
				case "priority": return FieldType.INT;
				case "activated_utc": return FieldType.DATETIME;
				case "deactivated_utc": return FieldType.DATETIME;
				case "enabled": return FieldType.BOOL;
				case "is_external": return FieldType.BOOL;
				case "is_opt_in": return FieldType.BOOL;
				case "content": return FieldType.STRING;
				case "link": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// The text fields token and caption are redirected to a .sort variant, so token returns
		/// token.sort. The other listed names, and the already suffixed token.sort and
		/// caption.sort, return unchanged.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "enabled":
				case "content":
				case "legal_id":
				case "priority":
				case "token.sort":
				case "caption.sort":
				case "activated_utc":
				case "deactivated_utc":
				case "is_external":
				case "is_opt_in":
				case "link":
					return name;
				case "token":
				case "caption":
					return name + ".sort";
			}
			// An unlisted name containing a dot, such as a.b, comes back as it is; an unlisted
			// plain name or null yields an empty string.
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
}
