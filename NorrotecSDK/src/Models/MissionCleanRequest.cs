/*
 * Concrete clean request model that adds nothing to MissionCleanRequestInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MissionCleanRequest : Norrotec.SDK.Models.MissionCleanRequestInfo
	{
		public MissionCleanRequest() : base()
		{
		}
		
		
	}
}
