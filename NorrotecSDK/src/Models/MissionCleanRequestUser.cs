/*
 * Concrete clean request user model that adds nothing to MissionCleanRequestUserInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MissionCleanRequestUser : Norrotec.SDK.Models.MissionCleanRequestUserInfo
	{
		public MissionCleanRequestUser() : base()
		{
		}
		
		
	}
}
