/*
 * Represents one mission through its scalar settings, timestamps and text, followed by non-virtual
 * properties that nest related objects. Each PhaseSlim in pending_phases holds its own list of
 * pending StepSlim items, and each step holds pending actions, so a full mission forms a
 * three-level tree of phases, steps and actions. The constructor assigns nothing, so every array,
 * list and nested object starts as null, and readers must check before iterating.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
	public class MissionSlim
	{
		public MissionSlim()
		{
		}

		public virtual Guid mission_id { get; set; }
		public virtual Guid brand_id { get; set; }
		public virtual Nullable<Guid> template_id { get; set; }
		public virtual Nullable<Guid> template_configuration_id { get; set; }
		public virtual MissionKind mission_kind { get; set; }
		public virtual MissionStatus mission_status { get; set; }
		public virtual MissionLiveStatus mission_live_status { get; set; }
		public virtual GlobalMissionStatus global_mission_status { get; set; }
		public virtual string local_filter { get; set; }
		public virtual string external_json { get; set; }
		public virtual bool transparent { get; set; }
		public virtual bool monadic_enabled { get; set; }
		public virtual bool is_gdpr { get; set; }
		public virtual bool is_sensitive { get; set; }
		public virtual bool external_cookie_required { get; set; }
		public virtual HighlightKind highlight_kind { get; set; }
		public virtual int points { get; set; }
		public virtual int weight { get; set; }
		public virtual DateTime stamp_utc { get; set; }
		/// <summary>
		/// The release, expire and completed times are optional, while stamp_utc is a plain
		/// DateTime that reads as DateTime.MinValue when unset.
		/// </summary>
		public virtual Nullable<DateTime> release_utc { get; set; }
		public virtual Nullable<DateTime> expire_utc { get; set; }
		public virtual Nullable<DateTime> completed_utc { get; set; }
		public virtual string mission_caption { get; set; }
		public virtual string mission_description { get; set; }
		public virtual bool preview_disabled { get; set; }
		public virtual Nullable<MissionTrimKind> mission_trim_kind { get; set; }
		public virtual string mission_logo_alt_text { get; set; }
		public virtual Nullable<Guid> cost_tier_conversion_id { get; set; }
		/// <summary>
		/// From here on the properties are non-virtual, so a subclass cannot override them.
		/// </summary>
		public bool has_dependency { get; set; }
		public bool prevent_skip { get; set; }
		public ActionSlim first_action { get; set; }
		/// <summary>
		/// A List rather than an array like the other collections here, so phases can be added or
		/// removed in place.
		/// </summary>
		public List<PhaseSlim> pending_phases { get; set; }
		public BrandTopicSlim[] brand_topics { get; set; }
		public MissionTarget[] targets { get; set; }
		public SamplingSimple sampling { get; set; }
		public bool has_monadic { get; set; }
		public MonadicVariantInfo[] monadic_variants { get; set; }
		public IDPair[] translated_languages { get; set; }
		public int action_count { get; set; }
		public MonadicVariantSetting monadic_settings { get; set; }
		public MaxDiffSettings maxdiff_settings { get; set; }
		public Nullable<TemplateInteractionLevel> template_interaction_level { get; set; }
		/// <summary>
		/// Null when unset, which is distinct from an empty array.
		/// </summary>
		public Guid[] piped_mission_ids { get; set; }
		public Nullable<DateTime> earliest_mission_target_utc { get; set; }
		public Rejection rejection { get; set; }
		public ExternalLinkSettings external_link_settings { get; set; }
	}
}
