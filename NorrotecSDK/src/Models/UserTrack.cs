/*
 * Concrete user track type with no members beyond UserTrackInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserTrack : UserTrackInfo
	{
		public UserTrack() : base() { }
		
		

		
	}
}
