using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The info-style model for OauthService. "Info-style", in our parlance, means public columns only (no confidential or denormalized data)
/// </summary>
public class OauthServiceInfo : SDKModel
{
	/// <summary>
	/// Stored credentials for one external service kind. None of these members carries JsonIgnore,
	/// so all of them serialize with the model.
	/// </summary>
	public virtual Guid oauth_service_id { get; set; }
	public virtual OauthServiceKind oauth_service_kind { get; set; }
	public virtual string client_id { get; set; }
	public virtual string client_secret { get; set; }
	public virtual string username { get; set; }
	public virtual string password { get; set; }
	public virtual string access_token { get; set; }
	public virtual string refresh_token { get; set; }
	/// <summary>
	/// Nullable, so null means no expiry time is recorded.
	/// </summary>
	public virtual DateTime? expiration_utc { get; set; }
	
	public virtual DateTime? sync_success_utc { get; set; }
	public virtual DateTime? patch_utc { get; set; }
	/// <summary>
	/// Returns the equivalent of a client type (for client naming standards purposes)
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public override FieldType GetFieldType(string name)
	{
		// oauth_service_kind is an enum and reports INT; unlisted names go to the base class.
		switch(name){
			case "oauth_service_id" : return FieldType.GUID;
			case "oauth_service_kind" : return FieldType.INT;
			case "client_id" : return FieldType.STRING;
			case "client_secret" : return FieldType.STRING;
			case "username" : return FieldType.STRING;
			case "password" : return FieldType.STRING;
			case "access_token" : return FieldType.STRING;
			case "refresh_token" : return FieldType.STRING;
			case "expiration_utc" : return FieldType.DATETIME;
		}
		return base.GetFieldType(name);
	}
	/// <summary>
	/// Every column, including the credential strings, is accepted as a sort key. Dotted names pass
	/// through, and other names or null give an empty string.
	/// </summary>
	public static string GetSortField(string name)
	{
		switch(name){
			case "oauth_service_id" :
			case "oauth_service_kind" :
			case "client_id" :
			case "client_secret" :
			case "refresh_token" :
			case "username" :
			case "password" :
			case "access_token" :
			case "expiration_utc" :
			return name;
			default : return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
	
}
}
