/*
 * Holds one user's presence record (online flag, platform, agent, last login location and
 * timestamps) and maps each field name to its FieldType and to the field name used for sorting.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserPresenceInfo : SDKModel
	{
		public UserPresenceInfo() : base() { }
		
		public virtual System.Guid user_presence_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual System.DateTime stamp_utc { get; set; }
		public virtual System.Boolean online { get; set; }
		public virtual System.String platform { get; set; }
		public virtual System.String agent { get; set; }
		public virtual System.String last_login_location { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// Gives the FieldType for a property name. sync_success_utc, patch_utc and any unlisted
		/// name fall through to the base class.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_presence_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "stamp_utc": return FieldType.DATETIME;
							case "online": return FieldType.BOOL;
							case "platform": return FieldType.STRING;
							case "agent": return FieldType.STRING;
							case "last_login_location": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Maps a requested sort name to the field to sort by. The text fields platform and agent
		/// are redirected to their ".sort" variants, so "agent" becomes "agent.sort". The other
		/// listed fields and the ".sort" names themselves pass through unchanged.
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
      						{
      							case "platform": 
							case "agent": return name + ".sort";
							case "user_presence_id": 
							case "user_id": 
							case "stamp_utc": 
							case "online": 
							case "platform.sort": 
							case "agent.sort": 
							case "last_login_location": return name;
						// For unlisted names, null or a name without a dot gives an empty string,
						// so "sync_success_utc" yields "". A dotted name such as "a.b" comes back
						// as given.
						default: if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
      						}
		}   

   		

		
	}
}
