/*
 * An SDKModel subclass with only an empty constructor and no members.
 */
namespace Norrotec.SDK.Models
{
	public class MissionResponseBase : Norrotec.SDK.SDKModel
	{
		public MissionResponseBase()
		{		}
					
		
		
	}
	
}
