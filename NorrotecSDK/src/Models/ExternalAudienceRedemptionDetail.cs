namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class ExternalAudienceRedemptionDetail : ExternalAudienceRedemptionDetailInfo
	{
	}
}
