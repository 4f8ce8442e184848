/*
 * Models a shipment schedule for an entity. It holds an enabled flag, a window length in minutes,
 * a schedule-ahead count, a weight, an anchor start with an optional end, and a process log, none
 * of them marked to be skipped. GetFieldType and the static GetSortField map its nine listed names
 * for typed filtering and for sorting.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class ShipmentScheduleInfo: SDKModel
	{
		public ShipmentScheduleInfo() { }
		
		public virtual System.Guid shipment_schedule_id { get; set; }
		
		public virtual string entity { get; set; }
		
		public virtual bool enabled { get; set; }
		
		public virtual int window_minutes { get; set; }
		
		public virtual int schedule_ahead { get; set; }
		
		public virtual int weight { get; set; }
		
		public virtual System.DateTime anchor_start_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> anchor_end_utc { get; set; }
		
		public virtual string process_log { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Each of the nine listed names maps to GUID, STRING, BOOL, INT or DATETIME; anything
		/// else, null included, gets STRING.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "shipment_schedule_id": return FieldType.GUID;
				case "entity": return FieldType.STRING;
				case "enabled": return FieldType.BOOL;
				case "window_minutes": return FieldType.INT;
				case "schedule_ahead": return FieldType.INT;
				case "weight": return FieldType.INT;
				case "anchor_start_utc": return FieldType.DATETIME;
				case "anchor_end_utc": return FieldType.DATETIME;
				case "process_log": return FieldType.STRING;
				default: return base.GetFieldType(name);
			}
		}
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "shipment_schedule_id" : return name;
				// Only entity is redirected, to entity.keyword; process_log, also text, sorts
				// under its bare name.
				case "entity" : return name + ".keyword";
				case "enabled" : return name;
				case "window_minutes" : return name;
				case "schedule_ahead" : return name;
				case "weight" : return name;
				case "anchor_start_utc" : return name;
				case "anchor_end_utc" : return name;
				case "process_log" : return name;
			}
			// Dotted names pass through; other unlisted or null names return an empty string.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
