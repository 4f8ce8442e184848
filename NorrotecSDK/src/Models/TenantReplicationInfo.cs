/*
 * Tracks replication of one named entity for a tenant code: the time of the latest attempt and
 * retrieval, the attempt state and a log text. GetFieldType reports the stored columns' types, and
 * GetSortField maps the two text keys to their ".sort" fields.
 */
using System;
using RestSharp;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
namespace Norrotec.SDK.Models
{
	public class TenantReplicationInfo : SDKModel
	{
		public TenantReplicationInfo()
        {
        }

		public virtual Guid tenant_replication_id
		{
			get;
			set;
		}


		public virtual string tenant_code
		{
			get;
			set;
		}


		public virtual string entity_name
		{
			get;
			set;
		}


		public virtual System.DateTime? latest_attempt_utc
		{
			get;
			set;
		}


		public virtual System.DateTime? latest_retrieve_utc
		{
			get;
			set;
		}


		public virtual string attempt_state
		{
			get;
			set;
		}


		public virtual string attempt_log
		{
			get;
			set;
		}
		
		
		public virtual System.DateTime? sync_success_utc
		{
			get;
			set;
		}
		
		
		public virtual System.DateTime? patch_utc
		{
			get;
			set;
		}
		
		/// <summary>
		/// Both timestamps are reported as DATETIME, and attempt_state and attempt_log as STRING;
		/// sync_success_utc and patch_utc fall to the base.
		/// </summary>
		public override FieldType GetFieldType (string name)
        {
			switch (name)
            {
				case "tenant_replication_id":
					return FieldType.GUID;
				case "tenant_code":
					return FieldType.STRING;
				case "entity_name":
					return FieldType.STRING;
				case "latest_attempt_utc":
					return FieldType.DATETIME;
				case "latest_retrieve_utc":
					return FieldType.DATETIME;
				case "attempt_state":
					return FieldType.STRING;
				case "attempt_log":
					return FieldType.STRING;
				default:
					return base.GetFieldType (name);
			}

		}

		/// <summary>
		/// For example, "tenant_code" becomes "tenant_code.sort" and "attempt_state" passes through
		/// unchanged. An unlisted undotted name such as "patch_utc", or a null name, gives an empty
		/// string.
		/// </summary>
		public static string GetSortField (string name) 
        {
			switch (name)
            {
				case "tenant_code":
				case "entity_name":
					return name + ".sort";
				case "attempt_log":
				case "tenant_replication_id":
				case "tenant_code.sort":
				case "entity_name.sort":
				case "latest_attempt_utc":
				case "latest_retrieve_utc":
				case "attempt_state":
					return name;
				default:
                    return name == null || name.IndexOf ('.') < 0 ? "" : name;
			}

		}
	}
}
