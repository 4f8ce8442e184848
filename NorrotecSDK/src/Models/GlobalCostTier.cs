namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class GlobalCostTier : GlobalCostTierInfo
	{
	}
}
