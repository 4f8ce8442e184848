namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class Email : EmailInfo
	{
	}
}
