/*
 * Describes a vertical with an id, name and summary, and maps its field names to value kinds and
 * sort fields in the same way as the other SDK models.
 */
using System;

namespace Norrotec.SDK.Models {
	public class Vertical : VerticalInfo { 
		public Vertical() {	}
	}
	public class VerticalInfo : Norrotec.SDK.SDKModel { 
		public VerticalInfo() {	}
		public virtual System.Guid vertical_id { get; set; }
		public virtual string vertical_name { get; set; }
		public virtual string vertical_summary { get; set; }
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		public override NorrotecEnums.FieldType GetFieldType(string name) {
			switch (name) {
				case "vertical_id": return NorrotecEnums.FieldType.GUID;
				case "vertical_name": return NorrotecEnums.FieldType.STRING;
				case "vertical_summary": return NorrotecEnums.FieldType.STRING;
		}
		return base.GetFieldType(name);
	}	

	/// <summary>
	/// vertical_name sorts on "vertical_name.sort" while vertical_summary uses ".keyword". The
	/// already-suffixed "vertical_name.sort" is returned as given, as is any other dotted name,
	/// while other undotted names such as "patch_utc" give "".
	/// </summary>
	public static string GetSortField(string name) { 
		switch (name) {
					case "vertical_name": 
						return name + ".sort";
					case "vertical_summary": 
						return name + ".keyword";
					case "vertical_id": 
					case "vertical_name.sort": 
						return name;
			}
			if (name == null || name.IndexOf('.') < 0) { return ""; }
			return name;
		}
	}
}
