/*
 * Describes one track reward with its points requirement, category and priority. asset_id_photo is
 * only a reference, while photo holds asset data set separately, and reward_group_name is likewise
 * set apart from the virtual fields.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class TrackRewardSlim
	{
		public TrackRewardSlim()
		{
		}

		public virtual Guid track_reward_id { get; set; }
		public virtual Nullable<Guid> asset_id_photo { get; set; }
		public virtual string reward_name { get; set; }
		public virtual string disclaimer { get; set; }
		public virtual int points_required { get; set; }
		public virtual bool enabled { get; set; }
		public virtual RewardCategory reward_category { get; set; }
		public virtual int priority { get; set; }
		public AssetData photo { get; set; }
		public string reward_group_name { get; set; }
	}
}
