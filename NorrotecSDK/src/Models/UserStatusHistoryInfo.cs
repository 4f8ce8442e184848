/*
 * Logs a user's status at a point in time, with an optional operator id. It also provides lookups
 * that map field names to types and sort fields.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserStatusHistoryInfo : SDKModel
	{
		public UserStatusHistoryInfo() : base() { }
		
		public virtual System.Guid user_status_history_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		/// <summary>
		/// Nullable, so null leaves the entry without an operator id.
		/// </summary>
		public virtual Nullable<System.Guid> user_id_operator { get; set; }
		public virtual UserStatus status { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// status_notes is declared on the UserStatusHistory subclass but typed here as STRING, so
		/// one lookup covers both classes. status is an enum reported as INT.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_status_history_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "user_id_operator": return FieldType.GUID;
							case "status": return FieldType.INT;
							case "status_notes": return FieldType.STRING;
							case "stamp_utc": return FieldType.DATETIME;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// status_notes also sorts unchanged here. Unlisted names without a dot give "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
							case "user_status_history_id": 
							case "user_id": 
							case "user_id_operator": 
							case "status": 
							case "status_notes": 
							case "stamp_utc": return name;
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
