/*
 * Plain class with no stored fields that does not derive from RealmObject.
 */
namespace Norrotec.Native.Models.App
{
	public class PushNotificationData
	{
		public PushNotificationData()
		{
		}
	}
}
