/*
 * Base for user track challenges, carrying the user's progress and the track challenge it belongs
 * to.
 */
#pragma warning disable 1591


namespace Norrotec.SDK.Models
{
	public class UserTrackChallengeBase : SDKModel
	{

		public UserTrackChallengeProgress progress { get; set; }
		public TrackChallenge track_challenge { get; set; }

		public UserTrackChallengeBase() : base() { }
		
	}
}
