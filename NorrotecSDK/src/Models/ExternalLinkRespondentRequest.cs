namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class ExternalLinkRespondentRequest : ExternalLinkRespondentRequestInfo
	{
	}
}
