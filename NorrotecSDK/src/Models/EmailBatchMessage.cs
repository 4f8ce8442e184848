namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class EmailBatchMessage : EmailBatchMessageInfo
	{
	}
}
