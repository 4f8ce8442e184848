/*
 * Describes one action, together with the step, phase and mission around it, as a JSON data
 * object. The leading virtual members cover identity, preroll settings and flags, and carry no
 * ignore setting, so they are written even at default values. Each member marked with
 * DefaultValueHandling.Ignore is left out while it holds its type's default. As a result, the
 * per-kind structure objects, the monadic variants and the step context appear only when set. A
 * reader cannot tell an absent field from a default one, because deserializing an absent field
 * leaves the default in place.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
    public class ActionSlim
    {
		public virtual Guid action_id { get; set; }
		
		public virtual Guid step_id { get; set; }
		
		public virtual Guid brand_id { get; set; }
		
		/// <summary>
		/// Null when no preroll asset is linked. Unlike preroll below, this identifier has no
		/// ignore setting, so it is written even when null.
		/// </summary>
		public virtual Guid? asset_id_preroll { get; set; }
		
		public virtual bool focus_group_enabled { get; set; }
		
		public virtual bool prevent_skip { get; set; }
		
		public virtual int points_extra { get; set; }
		
		/// <summary>
		/// preroll_kind and preroll_expected are both PreRollKind values with no ignore setting, so
		/// they are written even at the enum's zero value.
		/// </summary>
		public virtual PreRollKind preroll_kind { get; set; }
		
		public virtual string preroll_title { get; set; }
		
		public virtual string preroll_instruction { get; set; }
		
		public virtual string preroll_body { get; set; }
		
		public virtual bool preroll_inline_enabled { get; set; }
		
		public virtual bool passive_preroll_enabled { get; set; }
		
		public virtual PreRollKind preroll_expected { get; set; }
		
		public virtual bool calc_has_piping { get; set; }
		
		public virtual bool is_qualifier { get; set; }
		
		public virtual bool hidden_preroll_enabled { get; set; }
		
		public virtual bool is_legal_consent { get; set; }
		
		/// <summary>
		/// Nullable, and written even when null, because this member carries no ignore setting.
		/// </summary>
		public virtual Guid? action_prototype_id { get; set; }

        /// <summary>
        /// Omitted when null, while asset_id_preroll above is written regardless.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public AssetData preroll { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public StepKind step_kind { get; set; }

        /// <summary>
        /// Each structure member from here through turf is omitted when null, so a serialized
        /// action carries only the structures that were filled in.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureOpenEnded open_ended { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureNorrotecPro norrotec_pro { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureBazaarVoice bazaar_voice { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureMultipleChoice multiple_choice { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructurePhotoAcquisition photo { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureGrid grid { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureShareText share_text { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureShareLink share_link { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureSharePhoto share_photo { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureAddress address { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureAccept accept { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureAutoAssign auto_assign { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureMaxDiff maxdiff { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureOpenEndedVideo openended_video { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionStructureTurf turf { get; set; }

        /// <summary>
        /// Omitted when null; an empty array is still written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public MonadicVariantInfo[] monadic_variants { get; set; }

        /// <summary>
        /// Both enum members are omitted when they hold zero. Zero is the default of any enum,
        /// whether or not the enum gives that value a name.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionKind action_kind { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionKindVariant action_kind_variant { get; set; }

        /// <summary>
        /// Guid.Empty is the default for Guid, so an unset phase_id or mission_id is left out
        /// rather than written as zeros.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Guid phase_id { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Guid mission_id { get; set; }

        /// <summary>
        /// A priority of 0 is omitted, so a reader cannot tell a real zero priority from an absent
        /// one.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Int32 step_priority { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Guid? parent_step_id { get; set; }

        /// <summary>
        /// These Boolean flags are written only when true; false is the default and is dropped.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Boolean responded { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Boolean has_monadic { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Boolean has_child_passive_preroll_enabled { get; set; }

        /// <summary>This is a debug field that says either when the step was actually created, but also that this is just a little bit odd, we can see the behavior of the query shifting between today and yesterday midnight.</summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public DateTime step_created_utc { get; set; }

        /// <summary>Used to clone responses or Survey By proxy - required for correlation with an asset that references this step</summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public String correlation_data { get; set; }

        /// <summary>Indicates what (if any) translation locale was applied</summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public String applied_translation_locale { get; set; }
    }
}
