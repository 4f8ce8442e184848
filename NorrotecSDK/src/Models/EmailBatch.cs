namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class EmailBatch : EmailBatchInfo
	{
	}
}
