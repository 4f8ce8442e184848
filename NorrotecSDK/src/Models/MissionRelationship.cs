/*
 * Concrete mission relationship model that adds nothing to MissionRelationshipInfo.
 */
namespace Norrotec.SDK.Models
{
	using Norrotec;
	using Norrotec.SDK;
	
	public class MissionRelationship : Norrotec.SDK.Models.MissionRelationshipInfo
	{
		public MissionRelationship() : base()
		{
		}
		
		
	}
}
