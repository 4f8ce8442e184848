/*
 * Models a signal event: when it was stamped and sent, who originated it, its category, area and
 * name, and whether it was permitted. It also holds optional links to a brand, mission, phase,
 * step, action, user, data export and asset, plus a duplicate reason and a text payload. No member
 * carries an ignore setting, so nullable members are written as null. GetFieldType and the static
 * GetSortField cover the same twenty names, the first for typed filtering and the second for
 * sorting.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class SignalInfo: SDKModel
	{
		public SignalInfo() { }
		
		public virtual System.Guid signal_id { get; set; }
		
		public virtual System.DateTime stamp_utc { get; set; }
		
		public virtual System.Nullable<System.Guid> user_id_originator { get; set; }
		
		public virtual SignalCategory signal_category { get; set; }
		
		public virtual SignalArea signal_area { get; set; }
		
		public virtual string signal_name { get; set; }
		
		public virtual bool permitted { get; set; }
		
		public virtual System.Nullable<System.DateTime> sent_utc { get; set; }
		
		/// <summary>
		/// mission_kind and action_kind are nullable enums, so a signal can carry neither kind;
		/// both still report INT from GetFieldType.
		/// </summary>
		public virtual System.Nullable<MissionKind> mission_kind { get; set; }
		
		public virtual System.Nullable<ActionKind> action_kind { get; set; }
		
		/// <summary>
		/// These optional links are nullable identifiers, each written as null when the signal has
		/// no such link.
		/// </summary>
		public virtual System.Nullable<System.Guid> brand_id { get; set; }
		
		public virtual System.Nullable<System.Guid> mission_id { get; set; }
		
		public virtual System.Nullable<System.Guid> phase_id { get; set; }
		
		public virtual System.Nullable<System.Guid> step_id { get; set; }
		
		public virtual System.Nullable<System.Guid> action_id { get; set; }
		
		public virtual System.Nullable<System.Guid> user_id { get; set; }
		
		public virtual System.Nullable<System.Guid> data_export_id { get; set; }
		
		public virtual System.Nullable<System.Guid> asset_id { get; set; }
		
		public virtual string duplicate_reason { get; set; }
		
		public virtual string payload { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Identifier and link fields give GUID, and the two timestamps give DATETIME. The
		/// category, area and two kind enums give INT, permitted gives BOOL, and the name,
		/// duplicate reason and payload give STRING. Any name outside the twenty, null included,
		/// drops to SDKModel and returns STRING.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "signal_id": return FieldType.GUID;
				case "stamp_utc": return FieldType.DATETIME;
				case "user_id_originator": return FieldType.GUID;
				case "signal_category": return FieldType.INT;
				case "signal_area": return FieldType.INT;
				case "signal_name": return FieldType.STRING;
				case "permitted": return FieldType.BOOL;
				case "sent_utc": return FieldType.DATETIME;
				case "mission_kind": return FieldType.INT;
				case "action_kind": return FieldType.INT;
				case "brand_id": return FieldType.GUID;
				case "mission_id": return FieldType.GUID;
				case "phase_id": return FieldType.GUID;
				case "step_id": return FieldType.GUID;
				case "action_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "data_export_id": return FieldType.GUID;
				case "asset_id": return FieldType.GUID;
				case "duplicate_reason": return FieldType.STRING;
				case "payload": return FieldType.STRING;
				default: return base.GetFieldType(name);
			}
		}
		/// <summary>
		/// Each of the twenty names returns unchanged, and signal_name and payload get no suffix.
		/// Case order does not matter, since every case is an exact match.
		/// </summary>
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "signal_id" : return name;
				case "stamp_utc" : return name;
				case "permitted" : return name;
				case "action_id" : return name;
				case "user_id_originator" : return name;
				case "signal_category" : return name;
				case "signal_area" : return name;
				case "signal_name" : return name;
				case "action_kind" : return name;
				case "sent_utc" : return name;
				case "brand_id" : return name;
				case "phase_id" : return name;
				case "asset_id" : return name;
				case "mission_kind" : return name;
				case "mission_id" : return name;
				case "step_id" : return name;
				case "user_id" : return name;
				case "payload" : return name;
				case "data_export_id" : return name;
				case "duplicate_reason" : return name;
			}
			// A dotted name passes through unchanged; anything else returns an empty string.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
