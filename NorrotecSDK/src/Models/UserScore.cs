/*
 * Concrete score type with no members beyond UserScoreInfo.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserScore : UserScoreInfo
	{
		public UserScore() : base() { }
		
		

		
	}
}
