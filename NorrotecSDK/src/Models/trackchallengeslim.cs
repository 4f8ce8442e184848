/*
 * Describes one track challenge; period and type are nullable enums, so null stays distinct from
 * every enum value, and enabled defaults to false.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class TrackChallengeSlim
	{
		public TrackChallengeSlim()
		{
		}

		public virtual Guid track_challenge_id { get; set; }
		public virtual string challenge_name { get; set; }
		public virtual Nullable<ChallengePeriod> challenge_period { get; set; }
		public virtual Nullable<ChallengeType> challenge_type { get; set; }
		public virtual bool enabled { get; set; }
	}
}
