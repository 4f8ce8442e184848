using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `email_batch` 
	/// </summary>
	public class EmailBatchInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid email_batch_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Norrotec.SDK.Models.EmailBatchStatus email_batch_status { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual Norrotec.SDK.Models.EmailBatchKind email_batch_kind { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string kind_identifier { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.DateTime window_start_minute_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.DateTime window_end_minute_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.DateTime status_changed_utc { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.Int32> process_current_count { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Nullable<System.Int32> process_total_count { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string process_log { get; set; }
		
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
			// email_batch_status and email_batch_kind are enums and report INT. The nullable
			// counts also report INT, even when the value is null.
			switch (name)
			{
				case "email_batch_id":
					return FieldType.GUID;
				// The status is stored numerically, so reordering the enum members would change
				// what stored values mean.
				case "email_batch_status":
					return FieldType.INT;
				case "email_batch_kind":
					return FieldType.INT;
				case "kind_identifier":
					return FieldType.STRING;
				case "window_start_minute_utc":
					return FieldType.DATETIME;
				case "window_end_minute_utc":
					return FieldType.DATETIME;
				case "status_changed_utc":
					return FieldType.DATETIME;
				// process_current_count and process_total_count are both nullable. A ratio
				// computed from them must handle null and a zero total.
				case "process_current_count":
					return FieldType.INT;
				case "process_total_count":
					return FieldType.INT;
				case "process_log":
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
			// Every listed field sorts on its raw name, including the long process_log text.
			switch (name)
			{
				case "email_batch_id":
				case "email_batch_status":
				case "status_changed_utc":
				case "email_batch_kind":
				case "kind_identifier":
				case "window_start_minute_utc":
				case "window_end_minute_utc":
				case "process_current_count":
				case "process_total_count":
				case "process_log":
					return name;
				default:
					// An unlisted name without a dot, or null, maps to "". A dotted name is passed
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
