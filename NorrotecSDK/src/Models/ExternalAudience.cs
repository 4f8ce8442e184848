namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class ExternalAudience : ExternalAudienceInfo
	{
	}
}
