namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class EthnicityCultural : EthnicityCulturalInfo
	{
	}
}
