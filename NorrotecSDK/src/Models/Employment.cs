namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class Employment : EmploymentInfo
	{
	}
}
