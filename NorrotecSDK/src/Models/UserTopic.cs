/*
 * Concrete topic link type with no members beyond UserTopicInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserTopic : UserTopicInfo
	{
		public UserTopic() : base() { }
		
		

		
	}
}
