/*
 * Concrete setting type with no members beyond UserSettingInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserSetting : UserSettingInfo
	{
		public UserSetting() : base() { }
		
		

		
	}
}
