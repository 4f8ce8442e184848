/*
 * Stores an OAuth client connection for a brand: its flow id, its name, an auth0 ticket id, and
 * who generated it and when. GetFieldType types these columns, treating the ticket id as STRING,
 * and hands other names to SDKModel. GetSortField returns a listed or dotted name and an empty
 * string for anything else.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models {
	public class OauthClientConnectionInfo : SDKModel {
		public OauthClientConnectionInfo() {
		}
		public virtual Guid oauth_client_connection_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid oauth_client_flow_id { get; set; }
		public virtual string connection_name { get; set; }
		public virtual string auth0_ticket_id { get; set; }
		/// <summary>
		/// generated_utc and generated_by are both nullable, so a connection may carry neither
		/// value.
		/// </summary>
		public virtual DateTime? generated_utc { get; set; }
		public virtual Guid? generated_by { get; set; }
		public virtual DateTime? sync_success_utc { get; set; }
		public virtual DateTime? patch_utc { get; set; }

		public override FieldType GetFieldType(string name) {
			switch (name) {
			case "oauth_client_connection_id":
				return FieldType.GUID;
			case "brand_id":
				return FieldType.GUID;
			case "oauth_client_flow_id":
				return FieldType.GUID;
			case "connection_name":
				return FieldType.STRING;
			case "auth0_ticket_id":
				return FieldType.STRING;
			case "generated_utc":
				return FieldType.DATETIME;
			case "generated_by":
				return FieldType.GUID;
			default:
				return base.GetFieldType(name);
			}
		}
		public static new string GetSortField(string name) {
			switch (name) {
			case "oauth_client_connection_id":
			case "brand_id":
			case "oauth_client_flow_id":
			case "connection_name":
			case "auth0_ticket_id":
			case "generated_utc":
			case "generated_by":
				return name;
			default:
				return (name != null && name.IndexOf('.') >= 0) ? name : "";
			}
		}
	}
}
