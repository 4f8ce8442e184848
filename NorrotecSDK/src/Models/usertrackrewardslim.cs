/*
 * Records one user's reward request, with requested and consumed points, status, attempt count and
 * optional approval and verification times in overridable properties. Non-virtual properties then
 * add the user's name, email and status and the reward's name, value, photo and category.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class UserTrackRewardSlim
	{
		public UserTrackRewardSlim()
		{
		}

		public virtual Guid user_track_reward_id { get; set; }
		public virtual DateTime stamp_utc { get; set; }
		public virtual Nullable<DateTime> approval_eligible_after_utc { get; set; }
		/// <summary>
		/// points_requested and points_consumed are set independently; nothing here checks consumed
		/// against requested.
		/// </summary>
		public virtual int points_requested { get; set; }
		public virtual int points_consumed { get; set; }
		public virtual RewardStatus reward_status { get; set; }
		public virtual int attempts { get; set; }
		public virtual Nullable<DateTime> verification_sent_utc { get; set; }
		public virtual Nullable<DateTime> verification_completed_utc { get; set; }
		public string email { get; set; }
		public string last_name { get; set; }
		public string first_name { get; set; }
		public string reward_name { get; set; }
		/// <summary>
		/// A decimal, so it keeps exact base-10 fractions, unlike the int point counts above.
		/// </summary>
		public decimal reward_value { get; set; }
		public AssetData reward_photo { get; set; }
		public UserStatus user_status { get; set; }
		public RewardCategory reward_category { get; set; }
	}
}
