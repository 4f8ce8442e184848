namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class ExternalAudienceRedemption : ExternalAudienceRedemptionInfo
	{
	}
}
