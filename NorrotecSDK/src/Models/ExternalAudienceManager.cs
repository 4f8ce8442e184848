namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class ExternalAudienceManager : ExternalAudienceManagerInfo
	{
	}
}
