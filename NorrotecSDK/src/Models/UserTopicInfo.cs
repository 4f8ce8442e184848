/*
 * Links a user to a topic with a followed time and an is_following flag, plus type and sort-field
 * lookups.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserTopicInfo : SDKModel
	{
		public UserTopicInfo() : base() { }
		
		public virtual System.Guid user_topic_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual System.Guid topic_id { get; set; }
		public virtual System.DateTime followed_utc { get; set; }
		
		/// <summary>
		/// is_following is not virtual and has no GetFieldType entry, yet GetSortField accepts it.
		/// </summary>
		public System.Boolean is_following { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_topic_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "topic_id": return FieldType.GUID;
							case "followed_utc": return FieldType.DATETIME;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// Five names return unchanged. "patch_utc" gives "", and dotted names come back as given.
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
						{
						case "user_topic_id":
						case "user_id":
						case "topic_id":
						case "followed_utc":
						case "is_following":
							return name;
      						}
		if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
		}   

   		

		
	}
}
