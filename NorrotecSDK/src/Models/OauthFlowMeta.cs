using System.Collections.Generic;
namespace Norrotec.SDK.Models
{
/// <summary>
/// Describes what a login operation should do next
/// </summary>
public class OauthFlowMeta
{
	/// <summary>
	/// Gets the flow_name that this context represents
	/// </summary>
	public string flow_name { get; set; }
	/// <summary>
	/// Gets the client_id that is being used
	/// </summary>
	public string client_id { get; set; }
	/// <summary>
	/// Gets / Sets the url authority that should be used to log in
	/// </summary>
	public string issuer { get; set; }
	/// <summary>
	/// Gets the scope that should be included during login
	/// </summary>
	public string required_scope { get; set; }
	/// <summary>
	/// Gets any known pass-thru discovery document (openid connect metadata) URL that can be used rather than requiring discovery
	/// </summary>
	public string discovery_url { get; set; }
	/// <summary>
	/// Gets any known pass-thru logout URL with the post_logout_redirect_uri containing the {0} formatting placeholder for the post redirect
	/// </summary>
	public string logout_url { get; set; }
	/// <summary>
	/// Is this flow marked as providing it's own user management - in that case, registrations may not be available
	/// </summary>
	public bool allow_password_reset { get; set; }
	/// <summary>
	/// Getter-only collection of additional parameters that should be sent underneath the hood
	/// </summary>
	public Dictionary<string, string> additional_parameters { get; set; } = new Dictionary<string, string>();
}
}
