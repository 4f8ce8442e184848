using System.Linq;
namespace Norrotec.SDK.Models
{
/// <summary>
/// Describes a named notification preference
/// </summary>
public class NotifyPreference
{
	/// <summary>
	/// Gets / Sets the name of the notification (the kind)
	/// </summary>
	public string notification { get; set; }
	/// <summary>
	/// Gets / Sets whether or not the user desires to opt out from this email address from futire emails of this notification kind
	/// </summary>
	public bool opt_out { get; set; }
}
}
