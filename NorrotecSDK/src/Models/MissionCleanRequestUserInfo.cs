/*
 * Model for one user entry within a mission clean request: links to the request and brand, an
 * optional user id and an optional processed time. GetFieldType types these five and defers every
 * other name to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;
	
	public class MissionCleanRequestUserInfo : Norrotec.SDK.SDKModel
	{
		public MissionCleanRequestUserInfo()
		{
		}
		
		
		public virtual System.Guid mission_clean_request_user_id { get; set; }
				
		public virtual System.Guid mission_clean_request_id { get; set; }
		
		
		public virtual System.Guid brand_id { get; set; }
				
		public virtual System.Guid? user_id { get; set; }
		
		
		public virtual System.DateTime? processed_utc { get; set; }
	
		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "mission_clean_request_user_id": return FieldType.GUID;
				case "mission_clean_request_id": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "user_id": return FieldType.GUID;
				case "processed_utc": return FieldType.DATETIME;
			}
			return base.GetFieldType(name);
		}
		
		/// <summary>
		/// Each listed name maps to itself. An unlisted dotted name returns unchanged, and other
		/// names or null return an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "mission_clean_request_user_id":
				case "mission_clean_request_id":
				case "brand_id":
				case "user_id":
				case "processed_utc":
					return name;
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}

	}
}
