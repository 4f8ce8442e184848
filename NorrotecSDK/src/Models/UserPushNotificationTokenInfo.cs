/*
 * Stores a push notification device token for a user, together with the device platform kind and a
 * stamp. It also provides lookups that map field names to types and to sort fields.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserPushNotificationTokenInfo : SDKModel
	{
		public UserPushNotificationTokenInfo() : base() { }
		
		public virtual System.Guid user_push_notification_token_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual DevicePlatform device_kind { get; set; }
		public virtual System.String device_token { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// device_kind is a DevicePlatform enum but is reported as INT.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_push_notification_token_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "device_kind": return FieldType.INT;
							case "device_token": return FieldType.STRING;
							case "stamp_utc": return FieldType.DATETIME;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Matching names return from inside the switch, and every other name reaches the dot test
		/// after it. device_token sorts as itself, with no ".sort" redirect. sync_success_utc
		/// therefore gives "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
						{
						case "user_push_notification_token_id":
						case "user_id":
						case "device_kind":
						case "device_token":
						case "stamp_utc":
							return name;
      						}
		if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
		}   

   		

		
	}
}
