namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class Education : EducationInfo
	{
	}
}
