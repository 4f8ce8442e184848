/*
 * Model for one detail row of a migrate log, tied to its parent through migrate_log_id. It holds
 * an entity name, int counts detected, before, after and resync_skip, a completion flag and an
 * error log string. GetFieldType types these nine fields and defers the rest to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;
	
	public class MigrateLogDetailInfo : Norrotec.SDK.SDKModel
	{
		public MigrateLogDetailInfo()
		{
		}
		
		
		public virtual System.Guid migrate_log_detail_id { get; set; }
				
		public virtual System.Guid migrate_log_id { get; set; }
		
		
		public virtual string entity { get; set; }
		
		
		public virtual int detected { get; set; }
		
		
		public virtual int before { get; set; }
		
		
		public virtual int after { get; set; }
		
		
		public virtual bool complete { get; set; }
		
		
		public virtual string error_log { get; set; }
		
		
		public virtual int resync_skip { get; set; }
	
		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "migrate_log_detail_id": return FieldType.GUID;
				case "migrate_log_id": return FieldType.GUID;
				case "entity": return FieldType.STRING;
				case "detected": return FieldType.INT;
				case "before": return FieldType.INT;
				case "after": return FieldType.INT;
				case "complete": return FieldType.BOOL;
				case "error_log": return FieldType.STRING;
				case "resync_skip": return FieldType.INT;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// entity is the only name redirected, and it gets .keyword rather than .sort, so entity
		/// returns entity.keyword. The other listed names return unchanged. Unlisted dotted names
		/// such as entity.keyword pass through, and other names or null give an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "entity":
					return name + ".keyword";
				case "before":
				case "migrate_log_detail_id":
				case "migrate_log_id":
				case "detected":
				case "complete":
				case "after":
				case "error_log":
				case "resync_skip":
					return name;
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
}
