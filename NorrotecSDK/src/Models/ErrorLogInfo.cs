using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `error_log` 
	/// </summary>
	public class ErrorLogInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid error_log_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.DateTime stamp_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string entity { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string identifier { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string payload { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string error { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// Gets the field type of a field.
		/// </summary>
		/// <param name="name">The name of the field to get the type for.</param>
		public override FieldType GetFieldType(string name)
		{
			// stamp_utc is non-nullable, so it is always typed DATETIME. The sync and patch stamps
			// are left to the base class.
			switch (name)
			{
				case "error_log_id":
					return FieldType.GUID;
				case "stamp_utc":
					return FieldType.DATETIME;
				case "entity":
					return FieldType.STRING;
				case "identifier":
					return FieldType.STRING;
				case "payload":
					return FieldType.STRING;
				case "error":
					return FieldType.STRING;
				default:
					return base.GetFieldType(name);
			}
		}
		
		/// <summary>
		/// Gets the field name to sort by.
		/// </summary>			
		/// <param name="name">The name of the column to get the database field name for</param>
		public static string GetSortField(string name)
		{
			// All listed fields sort on their raw names, including the payload and error text
			// fields.
			switch (name)
			{
				case "error_log_id":
				case "stamp_utc":
				case "entity":
				case "identifier":
				case "payload":
				case "error":
					return name;
				default:
					// Unknown names without a dot, and null, give ""; unknown dotted names pass
					// through unchanged.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
