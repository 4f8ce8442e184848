namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class ErrorLog : ErrorLogInfo
	{
	}
}
