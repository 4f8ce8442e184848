using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The info-style model for OauthClientFlow. "Info-style", in our parlance, means public columns only (no confidential or denormalized data)
/// </summary>
public class OauthClientFlowInfo : SDKModel
{
	/// <summary>
	/// Links a client rule to an OauthFlow through oauth_flow_id; a disabled row keeps its settings
	/// but has enabled set to false.
	/// </summary>
	public virtual Guid oauth_client_flow_id { get; set; }
	public virtual Guid oauth_flow_id { get; set; }
	public virtual bool enabled { get; set; }
	/// <summary>
	/// Held as a plain string; this model never compiles or checks it.
	/// </summary>
	public virtual string client_email_regex { get; set; }
	/// <summary>
	/// The additional_parameters_json column represents a serialization of the additional_parameters model (oauth_client_flows.additional_parameters_json)
	/// </summary>
	[Newtonsoft.Json.JsonIgnoreAttribute()]
	public virtual string additional_parameters_json { get; set; }
	/// <summary>
	/// Parsed form of additional_parameters_json. It has no initializer, so it is null unless set
	/// or deserialized.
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
			case "oauth_client_flow_id" : return FieldType.GUID;
			case "oauth_flow_id" : return FieldType.GUID;
			case "enabled" : return FieldType.BOOL;
			case "client_email_regex" : return FieldType.STRING;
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
			case "oauth_client_flow_id" :
			case "oauth_flow_id" :
			case "enabled" :
			case "client_email_regex" :
			case "additional_parameters_json" :
			// Both the raw JSON column and its parsed dictionary are accepted as sort keys.
			case "additional_parameters" :
			return name;
			default : return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
	
}
}
