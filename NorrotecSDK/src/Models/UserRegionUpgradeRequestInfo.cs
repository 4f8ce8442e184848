/*
 * Tracks a user's region upgrade request: whether it should be processed, whether it succeeded,
 * when it was requested and processed, and a text log. It also provides type and sort-field
 * lookups.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserRegionUpgradeRequestInfo : SDKModel
	{
		public UserRegionUpgradeRequestInfo() : base() { }
		
		public virtual System.Guid user_region_upgrade_request_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual System.Boolean should_process { get; set; }
		public virtual System.Boolean success { get; set; }
		public virtual System.DateTime requested_utc { get; set; }
		/// <summary>
		/// Nullable, so null means no processing time has been recorded, while requested_utc always
		/// holds a value.
		/// </summary>
		public virtual Nullable<System.DateTime> processed_utc { get; set; }
		public virtual System.String process_log { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// Both flags report BOOL and both request times report DATETIME. The sync timestamps fall
		/// to the base class.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_region_upgrade_request_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "should_process": return FieldType.BOOL;
							case "success": return FieldType.BOOL;
							case "requested_utc": return FieldType.DATETIME;
							case "processed_utc": return FieldType.DATETIME;
							case "process_log": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// All seven declared request fields return unchanged. sync_success_utc and patch_utc fall
		/// through to the dot test and yield "".
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
						{
						case "user_region_upgrade_request_id":
						case "user_id":
						case "success":
						case "should_process":
						case "requested_utc":
						case "processed_utc":
						case "process_log":
							return name;
      						}
		if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
		}   

   		

		
	}
}
