namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class Ethnicity : EthnicityInfo
	{
	}
}
