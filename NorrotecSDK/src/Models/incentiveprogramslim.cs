/*
 * Models an incentive program's settings in overridable properties, followed by non-virtual
 * properties holding a user record, an invite flag and invite counts. Nothing in this type links
 * those later values to the settings above them.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class IncentiveProgramSlim
	{
		public IncentiveProgramSlim()
		{
		}

		public virtual Guid incentive_program_id { get; set; }
		public virtual bool enabled { get; set; }
		public virtual bool member_visible { get; set; }
		public virtual IncentiveProgramKind incentive_program_kind { get; set; }
		public virtual IncentiveProgramRewardMode incentive_program_reward_mode { get; set; }
		public virtual bool only_verified { get; set; }
		public virtual bool only_onboarded { get; set; }
		/// <summary>
		/// Nullable, so null stays distinct from zero, while the rolling limits below are plain
		/// ints that read as 0 when unset.
		/// </summary>
		public virtual Nullable<int> invite_limit_alltime_count { get; set; }
		public virtual int invite_limit_rolling_count { get; set; }
		public virtual int invite_limit_rolling_days { get; set; }
		public virtual int min_verified_days { get; set; }
		public virtual Nullable<int> min_missions_count { get; set; }
		public IncentiveProgramUser program_user { get; set; }
		public bool can_invite { get; set; }
		public int current_invites { get; set; }
		public Nullable<int> invite_limit { get; set; }
	}
}
