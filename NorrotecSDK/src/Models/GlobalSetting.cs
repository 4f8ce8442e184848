namespace Norrotec.SDK.Models
{
	/// <inheritdoc />
	public class GlobalSetting : GlobalSettingInfo
	{
	}
}
