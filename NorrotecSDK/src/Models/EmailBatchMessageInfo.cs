using System;

namespace Norrotec.SDK.Models
{
	/// <summary>
	///  Models the table `email_batch_message` 
	/// </summary>
	public class EmailBatchMessageInfo : SDKModel
	{
	
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid email_batch_message_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual System.Guid email_batch_id { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string text { get; set; }
		
		/// <summary>
		/// No description provided for this field.
		/// </summary>
		public virtual string message_identifier { get; set; }
		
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
			// Both id fields are GUIDs. email_batch_id links the message to its email_batch row.
			switch (name)
			{
				case "email_batch_message_id":
					return FieldType.GUID;
				case "email_batch_id":
					return FieldType.GUID;
				case "text":
					return FieldType.STRING;
				case "message_identifier":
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
			// No field here has a ".sort" variant, so every known name maps to itself.
			switch (name)
			{
				case "email_batch_message_id":
				case "email_batch_id":
				case "text":
				case "message_identifier":
					return name;
				default:
					// Null, or a name with no '.', that is not listed returns "". Dotted names
					// pass through, so a caller can still request a sub-field explicitly.
					if (name == null || name.IndexOf('.') < 0)
					{
						return "";
					}

					return name;

			}

		}
	}
}
