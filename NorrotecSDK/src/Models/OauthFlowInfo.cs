using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The info-style model for OauthFlow. "Info-style", in our parlance, means public columns only (no confidential or denormalized data)
/// </summary>
public class OauthFlowInfo : SDKModel
{
	/// <summary>
	/// Login flow definition; the client-facing OauthFlowMeta carries similar values under its own
	/// names, such as logout_url and required_scope.
	/// </summary>
	public virtual Guid oauth_flow_id { get; set; }
	public virtual string name { get; set; }
	public virtual bool enabled { get; set; }
	public virtual bool allow_password_reset { get; set; }
	public virtual string client_id { get; set; }
	/// <summary>
	/// A single string, not a list; any separator format is left to whoever consumes it.
	/// </summary>
	public virtual string required_scopes { get; set; }
	public virtual string issuer { get; set; }
	public virtual string discovery_url { get; set; }
	/// <summary>
	/// Format string for the logout URL, kept as stored and not checked here.
	/// </summary>
	public virtual string logout_url_format { get; set; }
	/// <summary>
	/// The additional_parameters_json column represents a serialization of the additional_parameters model (oauth_flows.additional_parameters_json)
	/// </summary>
	[Newtonsoft.Json.JsonIgnoreAttribute()]
	public virtual string additional_parameters_json { get; set; }
	/// <summary>
	/// Parsed form of additional_parameters_json; null unless set or deserialized, unlike
	/// OauthFlowMeta's, which starts empty.
	/// </summary>
	public System.Collections.Generic.Dictionary<string, string> additional_parameters { get; set; }
	
	public virtual DateTime? sync_success_utc { get; set; }
	public virtual DateTime? patch_utc { get; set; }
	/// <summary>
	/// Returns the equivalent of a client type (for client naming standards purposes)
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public override FieldType GetFieldType(string name)
	{
		// Any name not listed is resolved by the base class.
		switch(name){
			case "oauth_flow_id" : return FieldType.GUID;
			case "name" : return FieldType.STRING;
			case "enabled" : return FieldType.BOOL;
			case "allow_password_reset" : return FieldType.BOOL;
			case "client_id" : return FieldType.STRING;
			case "required_scopes" : return FieldType.STRING;
			case "issuer" : return FieldType.STRING;
			case "discovery_url" : return FieldType.STRING;
			case "logout_url_format" : return FieldType.STRING;
			case "additional_parameters_json" : return FieldType.STRING;
		}
		return base.GetFieldType(name);
	}
	/// <summary>
	/// Listed names are returned unchanged, dotted names pass through unchecked, and anything else,
	/// including null, gives an empty string.
	/// </summary>
	public static string GetSortField(string name)
	{
		switch(name){
			case "oauth_flow_id" :
			case "discovery_url" :
			case "name" :
			case "enabled" :
			case "allow_password_reset" :
			case "client_id" :
			case "required_scopes" :
			case "issuer" :
			case "logout_url_format" :
			case "additional_parameters_json" :
			case "additional_parameters" :
			return name;
			default : return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
	
}
}
