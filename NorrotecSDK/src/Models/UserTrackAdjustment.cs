/*
 * Concrete adjustment type with no members beyond UserTrackAdjustmentInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserTrackAdjustment : UserTrackAdjustmentInfo
	{
		public UserTrackAdjustment() : base() { }
		
		

		
	}
}
