namespace Norrotec.SDK.Models
{
/// <summary>
/// Describes what a login operation should do next
/// </summary>
public class NextLoginStep
{
	/// <summary>
	/// Gets the next step to take
	/// </summary>
	public LoginStep step { get; set; }
	/// <summary>
	/// Gets / Sets additional data that may be required to proceed
	/// </summary>
	public OauthFlowMeta flow_meta { get; set; }
}
}
