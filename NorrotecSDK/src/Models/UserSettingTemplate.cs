/*
 * Concrete template type with no members beyond UserSettingTemplateInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserSettingTemplate : UserSettingTemplateInfo
	{
		public UserSettingTemplate() : base() { }
		
		

		
	}
}
