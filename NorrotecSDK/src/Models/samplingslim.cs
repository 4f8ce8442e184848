/*
 * Models a sampling. It holds four separate mission ids, one for each of the stages named screen,
 * review, share and report, along with optional lifecycle timestamps, text and capacity figures.
 * Non-virtual properties then add the cover asset, stats arrays, recruitment status and per-stage
 * completion flags.
 */
using System;

namespace Norrotec.SDK.Models
{
	public class SamplingSlim
	{
		public SamplingSlim()
		{
		}

		public virtual Guid sampling_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Guid mission_id_screen { get; set; }
		public virtual Guid mission_id_review { get; set; }
		public virtual Guid mission_id_share { get; set; }
		public virtual Guid mission_id_report { get; set; }
		/// <summary>
		/// Only a reference; the cover property below holds the asset data and is set separately,
		/// so the two can differ.
		/// </summary>
		public virtual Nullable<Guid> asset_id_cover { get; set; }
		public virtual bool review_disabled { get; set; }
		public virtual bool share_disabled { get; set; }
		public virtual DateTime stamp_utc { get; set; }
		public virtual Nullable<DateTime> launched_utc { get; set; }
		public virtual Nullable<DateTime> closed_utc { get; set; }
		public virtual Nullable<DateTime> release_utc { get; set; }
		public virtual Nullable<DateTime> deadline_utc { get; set; }
		public virtual SamplingStatus sampling_status { get; set; }
		public virtual SamplingStage sampling_stage { get; set; }
		public virtual string sampling_title { get; set; }
		public virtual string sampling_description_public { get; set; }
		public virtual string public_url { get; set; }
		/// <summary>
		/// participants_max and participants_available are independent ints; nothing here derives
		/// one from the other or keeps either non-negative.
		/// </summary>
		public virtual int participants_max { get; set; }
		public virtual int points { get; set; }
		public AssetData cover { get; set; }
		public int participants_available { get; set; }
		public StatsCount[] products { get; set; }
		public StatsCount[] missions { get; set; }
		public RecruitmentStatus recruitment_status { get; set; }
		public Nullable<Guid> mission_response_id { get; set; }
		/// <summary>
		/// The four completion flags default to false until set.
		/// </summary>
		public bool completed_screening { get; set; }
		public bool completed_review { get; set; }
		public bool completed_report { get; set; }
		public bool completed_shared { get; set; }
	}
}
