/*
 * Concrete upgrade request type with no members beyond UserRegionUpgradeRequestInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserRegionUpgradeRequest : UserRegionUpgradeRequestInfo
	{
		public UserRegionUpgradeRequest() : base() { }
		
		

		
	}
}
