/*
 * Models one shipment processing run for an entity, covering window start and end times,
 * scheduling and keep-alive stamps, record counts, and durations in minutes. It also holds a
 * process tag and a log. No member carries an ignore setting. GetFieldType reports the three
 * minute durations as DECIMAL, alongside GUID, BOOL, DATETIME, INT and STRING. The static
 * GetSortField accepts the same nineteen names under their own names.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class ShipmentInfo: SDKModel
	{
		public ShipmentInfo() { }
		
		public virtual System.Guid shipment_id { get; set; }
		
		public virtual bool should_ship { get; set; }
		
		public virtual bool has_error { get; set; }
		
		/// <summary>
		/// Named as an inclusive start and an exclusive end. This class only stores the two values
		/// and checks no ordering between them.
		/// </summary>
		public virtual System.DateTime hour_start_inclusive_utc { get; set; }
		
		public virtual System.DateTime hour_end_exclusive_utc { get; set; }
		
		public virtual System.DateTime process_after_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> keep_alive_utc { get; set; }
		
		public virtual int ship_weight { get; set; }
		
		public virtual int records_found { get; set; }
		
		public virtual int records_processed { get; set; }
		
		/// <summary>
		/// The three minute measures are nullable decimals, written as null when unset.
		/// </summary>
		public virtual System.Nullable<decimal> query_mins { get; set; }
		
		public virtual System.Nullable<decimal> persist_mins { get; set; }
		
		public virtual System.Nullable<decimal> duration_mins { get; set; }
		
		public virtual string entity { get; set; }
		
		public virtual System.Nullable<System.DateTime> last_start_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> last_stop_utc { get; set; }
		
		public virtual System.Nullable<System.DateTime> last_success_utc { get; set; }
		
		public virtual string process_tag { get; set; }
		
		public virtual string process_log { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Maps nineteen field names by exact match, with query_mins, persist_mins and
		/// duration_mins reporting DECIMAL. Unknown or null names get STRING from SDKModel.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "shipment_id": return FieldType.GUID;
				case "should_ship": return FieldType.BOOL;
				case "has_error": return FieldType.BOOL;
				case "hour_start_inclusive_utc": return FieldType.DATETIME;
				case "hour_end_exclusive_utc": return FieldType.DATETIME;
				case "process_after_utc": return FieldType.DATETIME;
				case "keep_alive_utc": return FieldType.DATETIME;
				case "ship_weight": return FieldType.INT;
				case "records_found": return FieldType.INT;
				case "records_processed": return FieldType.INT;
				case "query_mins": return FieldType.DECIMAL;
				case "persist_mins": return FieldType.DECIMAL;
				case "duration_mins": return FieldType.DECIMAL;
				case "entity": return FieldType.STRING;
				case "last_start_utc": return FieldType.DATETIME;
				case "last_stop_utc": return FieldType.DATETIME;
				case "last_success_utc": return FieldType.DATETIME;
				case "process_tag": return FieldType.STRING;
				case "process_log": return FieldType.STRING;
				default: return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// Returns each of the same nineteen names unchanged, with no .sort or .keyword suffix, so
		/// entity and the log sort on the bare field.
		/// </summary>
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "shipment_id" : return name;
				case "should_ship" : return name;
				case "ship_weight" : return name;
				case "process_tag" : return name;
				case "process_log" : return name;
				case "has_error" : return name;
				case "hour_start_inclusive_utc" : return name;
				case "hour_end_exclusive_utc" : return name;
				case "process_after_utc" : return name;
				case "records_processed" : return name;
				case "keep_alive_utc" : return name;
				case "last_start_utc" : return name;
				case "records_found" : return name;
				case "duration_mins" : return name;
				case "last_stop_utc" : return name;
				case "query_mins" : return name;
				case "persist_mins" : return name;
				case "entity" : return name;
				case "last_success_utc" : return name;
			}
			// A dotted name passes through unchanged; any other unlisted or null name returns an
			// empty string.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
