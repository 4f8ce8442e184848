/*
 * Records a user snapshot request tied to a tenant code, with the request time and reason, plus
 * type and sort-field lookups.
 */
#pragma warning disable 1591

using System;

namespace Norrotec.SDK.Models
{
	public class UserSnapshotTenantRequestInfo : SDKModel
	{
		public UserSnapshotTenantRequestInfo() : base() { }
		
		public virtual System.Guid user_snapshot_tenant_request_id { get; set; }
		public virtual System.Guid user_id { get; set; }
		public virtual System.String tenant_code { get; set; }
		public virtual System.DateTime request_utc { get; set; }
		public virtual System.String request_reason { get; set; }
		public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
		public virtual Nullable<System.DateTime> patch_utc { get; set; }

		/// <summary>
		/// tenant_code and request_reason report STRING and request_utc reports DATETIME. The
		/// timestamps go to the base class.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
                        switch (name)
      						{
      							case "user_snapshot_tenant_request_id": return FieldType.GUID;
							case "user_id": return FieldType.GUID;
							case "tenant_code": return FieldType.STRING;
							case "request_utc": return FieldType.DATETIME;
							case "request_reason": return FieldType.STRING;
												default: return base.GetFieldType(name);
      						}
		}

		/// <summary>
		/// All five declared request fields return unchanged. sync_success_utc gives "" through the
		/// dot test.
		/// </summary>
		public static String GetSortField(String name)
		{
                        switch (name)
						{
						case "user_snapshot_tenant_request_id":
						case "user_id":
						case "tenant_code":
						case "request_utc":
						case "request_reason":
							return name;
      						}
		if(name == null || name.IndexOf('.') < 0 ) { return ""; } return name;
		}   

   		

		
	}
}
