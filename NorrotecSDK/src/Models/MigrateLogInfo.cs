/*
 * Model for a migrate log entry. It holds an optional brand, target and source server ids, process
 * and hold flags, and a MigrateState. It also holds an optional process-after time and note, a
 * stamp time, an optional split window with task and target strings, and display names for the
 * brand and servers. GetFieldType types fourteen properties. The three name strings,
 * sync_success_utc and patch_utc fall through to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;

	public class MigrateLogInfo : Norrotec.SDK.SDKModel
	{
		public MigrateLogInfo()
		{
		}
		
		public virtual System.Guid migrate_log_id { get; set; }
		
		public virtual System.Guid? brand_id { get; set; }

		public virtual System.Guid server_id_target { get; set; }
				
		public virtual System.Guid server_id_source { get; set; }
		
		
		public virtual bool should_process { get; set; }
		
		
		public virtual bool hold_swap { get; set; }
		
		/// <summary>
		/// GetFieldType reports MigrateState as FieldType.INT.
		/// </summary>
		public virtual MigrateState migrate_state { get; set; }
		
		
		public virtual System.DateTime? process_after_utc { get; set; }
		
		
		public virtual string process_note { get; set; }
		
		public virtual System.DateTime? stamp_utc { get; set; }
		
		
		public virtual System.DateTime? split_start_utc { get; set; }
		
		
		public virtual System.DateTime? split_end_utc { get; set; }
		
		
		public virtual string split_task { get; set; }
		
		
		public virtual string split_target { get; set; }
		
		/// <summary>
		/// These three names are not virtual and are absent from GetFieldType. They are the only
		/// fields GetSortField sends to a .keyword name.
		/// </summary>
		public string brand_name { get; set; }
		
		public string source_server_name { get; set; }

		public string target_server_name { get; set; }

		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "migrate_log_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "server_id_target": return FieldType.GUID;
				case "server_id_source": return FieldType.GUID;
				case "should_process": return FieldType.BOOL;
				case "hold_swap": return FieldType.BOOL;
				case "migrate_state": return FieldType.INT;
				case "process_after_utc": return FieldType.DATETIME;
				case "process_note": return FieldType.STRING;
				case "stamp_utc": return FieldType.DATETIME;
				case "split_start_utc": return FieldType.DATETIME;
				case "split_end_utc": return FieldType.DATETIME;
				case "split_task": return FieldType.STRING;
				case "split_target": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// brand_name, source_server_name and target_server_name become the name plus .keyword, so
		/// brand_name returns brand_name.keyword. The other listed names, split_task and
		/// process_note included, return unchanged. brand_name.keyword itself is unlisted but
		/// contains a dot, so it also returns unchanged; anything else or null returns an empty
		/// string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "split_task":
				case "migrate_log_id":
				case "should_process":
				case "brand_id":
				case "server_id_target":
				case "server_id_source":
				case "hold_swap":
				case "stamp_utc":
				case "migrate_state":
				case "split_end_utc":
				case "process_after_utc":
				case "process_note":
				case "split_target":
				case "split_start_utc":
					return name;
				case "brand_name":
				case "source_server_name":
				case "target_server_name":
					return name + ".keyword";
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}

	}
}
