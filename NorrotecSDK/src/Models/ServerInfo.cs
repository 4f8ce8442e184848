/*
 * Describes a server entry: capacity and health flags, intent, priority, slot, and a host address
 * in plain or encrypted form. It is used for JSON transport and sorted queries. GetFieldType types
 * each of its twelve listed names, and the static GetSortField accepts the same twelve.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
	public class ServerInfo: SDKModel
	{
		public ServerInfo() { }
		
		public virtual System.Guid server_id { get; set; }
		
		public virtual string name { get; set; }
		
		public virtual bool is_full { get; set; }
		
		public virtual bool is_degraded { get; set; }
		
		public virtual bool multi_tenant { get; set; }
		
		public virtual ServerIntent server_intent { get; set; }
		
		/// <summary>Should Use GetHostUrl(), value could be encrypted, but not fully supported yet</summary>
        [Obsolete("Should Use GetHostUrl(), value could be encrypted, but not fully supported yet", false)]
		public virtual string host_url { get; set; }
		
		public virtual int priority { get; set; }
		
		public virtual string server_slot { get; set; }
		
		/// <summary>
		/// host_url_encrypted, encrypted and key_number sit beside the obsolete host_url. This
		/// class only holds these values and performs no decryption itself.
		/// </summary>
		public virtual string host_url_encrypted { get; set; }
		
		public virtual bool encrypted { get; set; }
		
		public virtual string key_number { get; set; }
		
		/// <summary>Indicates that this entry was successfully synchronized to a misbehaving datasource.</summary>
		public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        /// <summary>On a patch operation where the caller sets this value, we will force the OCC to a new value.</summary>
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
		
		/// <summary>
		/// The identifier gives GUID, the four flags give BOOL, server_intent and priority give
		/// INT, and the text members give STRING. Anything else, null included, gets SDKModel's
		/// STRING.
		/// </summary>
		public override FieldType GetFieldType(string name)
		{
			switch (name)
			{
				case "server_id": return FieldType.GUID;
				case "name": return FieldType.STRING;
				case "is_full": return FieldType.BOOL;
				case "is_degraded": return FieldType.BOOL;
				case "multi_tenant": return FieldType.BOOL;
				case "server_intent": return FieldType.INT;
				case "host_url": return FieldType.STRING;
				case "priority": return FieldType.INT;
				case "server_slot": return FieldType.STRING;
				case "host_url_encrypted": return FieldType.STRING;
				case "encrypted": return FieldType.BOOL;
				case "key_number": return FieldType.STRING;
				default: return base.GetFieldType(name);
			}
		}
		public static string GetSortField(string name) 
		{
			switch (name)
			{
				case "server_id" : return name;
				// Only name is redirected, to name.keyword; every other listed field sorts under
				// its own name.
				case "name" : return name + ".keyword";
				case "is_full" : return name;
				case "is_degraded" : return name;
				case "server_slot" : return name;
				case "multi_tenant" : return name;
				case "server_intent" : return name;
				case "host_url" : return name;
				case "priority" : return name;
				case "host_url_encrypted" : return name;
				case "encrypted" : return name;
				case "key_number" : return name;
			}
			// Dotted names pass through unchanged; anything else unlisted, or null, yields an
			// empty string.
			if (name != null && name.IndexOf('.') >= 0) return name;
			return "";
		}
	}
}
