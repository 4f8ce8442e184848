/*
 * Concrete subclass of ActionSettingTemplateInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models
{
	public class ActionSettingTemplate : ActionSettingTemplateInfo
	{
		public ActionSettingTemplate()
        {
		}
	}
}
