/*
 * Tracks one user's run through a track challenge: the start, completion, expiry and award times
 * are nullable, while created_utc and updated_utc read as DateTime.MinValue until set.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class UserTrackChallengeSlim
	{
		public UserTrackChallengeSlim()
		{
		}

		public virtual Guid user_track_challenge_id { get; set; }
		public virtual Nullable<DateTime> start_utc { get; set; }
		public virtual Nullable<DateTime> completed_utc { get; set; }
		public virtual Nullable<DateTime> expires_utc { get; set; }
		public virtual Nullable<DateTime> awarded_utc { get; set; }
		public DateTime created_utc { get; set; }
		public DateTime updated_utc { get; set; }
	}
}
