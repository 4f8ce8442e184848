/*
 * Adds a string challenge key to the user track challenge info.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserTrackChallenge : UserTrackChallengeInfo
	{
		public UserTrackChallenge() : base() { }




		public virtual string user_track_challenge_key { get; set; }



	}
}
