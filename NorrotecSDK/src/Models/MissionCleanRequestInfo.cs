/*
 * Model for a request to clean a mission under a brand, with an optional creator, a kind, a
 * status, a string of uploaded ids, and uploaded and removed counts. GetFieldType types the kind
 * and status as INT, along with the ids and the uploaded_ids_json string. The two counts are left
 * to the base.
 */
namespace Norrotec.SDK.Models
{
	using System;

	public class MissionCleanRequestInfo : Norrotec.SDK.SDKModel
	{
		public MissionCleanRequestInfo()
		{
		}
		
		
		public virtual System.Guid mission_clean_request_id { get; set; }

		public virtual System.Guid? user_id_creator { get; set; }
		
		public virtual System.Guid brand_id { get; set; }
		
		public virtual System.Guid mission_id { get; set; }

		public virtual MissionCleanRequestKind mission_clean_request_kind { get; set; }
		public virtual MissionCleanRequestStatus mission_clean_request_status { get; set; }
		public virtual string uploaded_ids_json { get; set; }
		public int uploaded_count { get; set; }
		public int removed_count { get; set; }

		public virtual System.DateTime? sync_success_utc { get; set; }
		
		public virtual System.DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "mission_clean_request_id": return FieldType.GUID;
				case "user_id_creator": return FieldType.GUID;
				case "brand_id": return FieldType.GUID;
				case "mission_id": return FieldType.GUID;
				case "mission_clean_request_kind": return FieldType.INT;
				case "mission_clean_request_status": return FieldType.INT;
				case "uploaded_ids_json": return FieldType.STRING;
			}
			return base.GetFieldType(name);
		}

		/// <summary>
		/// All nine listed names return unchanged, with no .sort or .keyword redirect even for the
		/// string field. An unlisted dotted name passes through, and any other name or null yields
		/// an empty string.
		/// </summary>
		public static string GetSortField(string name)
		{
			switch (name)
			{
				case "mission_clean_request_id":
				case "user_id_creator":
				case "brand_id":
				case "mission_id":
				case "mission_clean_request_kind":
				case "mission_clean_request_status":
				case "uploaded_ids_json":
				case "uploaded_count":
				case "removed_count":
					return name;
			}
			return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
}
