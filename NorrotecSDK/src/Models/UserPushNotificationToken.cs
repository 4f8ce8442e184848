/*
 * Concrete push token type with no members beyond UserPushNotificationTokenInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserPushNotificationToken : UserPushNotificationTokenInfo
	{
		public UserPushNotificationToken() : base() { }
		
		

		
	}
}
