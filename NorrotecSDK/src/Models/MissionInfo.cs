using System;
using System.Linq;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
/// <summary>
/// The info-style model for Mission. "Info-style", in our parlance, means public columns only (no confidential or denormalized data)
/// </summary>
public class MissionInfo : SDKModel
{
	/// <summary>
	/// Non-nullable Guid keys default to Guid.Empty when absent from the JSON, while the nullable
	/// links below stay null to mean no link.
	/// </summary>
	public virtual Guid mission_id { get; set; }
	public virtual Guid brand_id { get; set; }
	public virtual Guid? asset_id_cover { get; set; }
	public virtual Guid user_id_creator { get; set; }
	public virtual Guid? action_config_id { get; set; }
	public virtual Guid? target_profile_id { get; set; }
	public virtual Guid? template_id { get; set; }
	public virtual Guid? template_configuration_id { get; set; }
	public virtual Guid? quota_id { get; set; }
	public virtual Guid? user_id_completer { get; set; }
	public virtual Guid? cost_tier_id_override { get; set; }
	public virtual Guid? cloned_from_mission_id { get; set; }
	public virtual Guid? data_classification_id { get; set; }
	public virtual Guid? user_id_launcher { get; set; }
	public virtual Guid? onboarding_id { get; set; }
	public virtual Guid? quarantine_id { get; set; }
	
/// <summary>
/// Maps to missions.mission_kind
/// </summary>
	public virtual MissionKind mission_kind { get; set; }
/// <summary>
/// Maps to missions.mission_status
/// </summary>
	public virtual MissionStatus mission_status { get; set; }
/// <summary>
/// Maps to missions.mission_live_status
/// </summary>
	public virtual MissionLiveStatus mission_live_status { get; set; }
	/// <summary>
	/// Enum-typed columns like this one are reported as FieldType.INT by GetFieldType, so filters
	/// compare them by their numeric value, not by name.
	/// </summary>
	public virtual GlobalMissionStatus global_mission_status { get; set; }
	public virtual string external_identifier { get; set; }
	public virtual string external_process_tag { get; set; }
	public virtual string external_system { get; set; }
	public virtual string local_filter { get; set; }
	public virtual string external_json { get; set; }
	public virtual bool transparent { get; set; }
/// <summary>
/// Maps to missions.monadic_enabled
/// </summary>
	public virtual bool monadic_enabled { get; set; }
	public virtual bool is_gdpr { get; set; }
	public virtual bool is_sensitive { get; set; }
	public virtual bool external_cookie_required { get; set; }
	public virtual TransferStatus transfer_status { get; set; }
	public virtual HighlightKind highlight_kind { get; set; }
	/// <summary>
	/// The three transfer counters are nullable, so null means not reported, which is distinct from
	/// a count of zero.
	/// </summary>
	public virtual int? transfer_errors { get; set; }
	public virtual int? transfer_total { get; set; }
	public virtual int? transfer_current { get; set; }
	public virtual int points { get; set; }
	public virtual int weight { get; set; }
	public virtual int? estimated_response_count { get; set; }
	public virtual DateTime? estimated_response_utc { get; set; }
	public virtual DateTime? processing_utc { get; set; }
	public virtual bool should_trim { get; set; }
	/// <summary>
	/// A null response_limit means no limit is set; allow_mobile below is documented against this
	/// value and response_count.
	/// </summary>
	public virtual int? response_limit { get; set; }
	public virtual DateTime stamp_utc { get; set; }
	public virtual DateTime? release_utc { get; set; }
	public virtual DateTime? expire_utc { get; set; }
	public virtual DateTime? completed_utc { get; set; }
	/// <summary>
	/// The false argument makes use of this member a compiler warning rather than an error, so
	/// existing callers still build.
	/// </summary>
	[Obsolete("Effectively Pennies", false)]
	public virtual decimal? cint_commit { get; set; }
	public virtual string mission_code { get; set; }
	public virtual string mission_caption { get; set; }
	public virtual string mission_description { get; set; }
	public virtual string monadic_variants_json { get; set; }
	public virtual string brand_tags_json { get; set; }
	public virtual DateTime? anonymized_utc { get; set; }
	public virtual DateTime? global_stats_utc { get; set; }
	public virtual string monadic_settings_json { get; set; }
	/// <summary>
	/// JsonIgnore keeps Newtonsoft from writing or reading this raw column; the parsed
	/// template_settings property carries the data over the wire instead.
	/// </summary>
	[Newtonsoft.Json.JsonIgnoreAttribute()]
	public virtual string template_settings_json { get; set; }
	/// <summary>
	/// Ignored in JSON like template_settings_json; maxdiff_settings is the serialized form.
	/// </summary>
	[Newtonsoft.Json.JsonIgnoreAttribute()]
	public virtual string maxdiff_settings_json { get; set; }
	public virtual string cint_surveys_json { get; set; }
	public virtual string cint_mission_data_json { get; set; }
	public virtual string cint_log { get; set; }
	public virtual string brand_profile_ids_json { get; set; }
	/// <summary>
	/// Ignored in JSON; it has no parsed companion in this class, so it never reaches or leaves the
	/// client through serialization.
	/// </summary>
	[Newtonsoft.Json.JsonIgnoreAttribute()]
	public virtual string template_guid_mapping_json { get; set; }
	/// <summary>
	/// Ignored in JSON; external_link_settings is the serialized form.
	/// </summary>
	[Newtonsoft.Json.JsonIgnoreAttribute()]
	public virtual string external_link_settings_json { get; set; }
	public virtual bool preview_disabled { get; set; }
	public virtual string rejection_json { get; set; }
	public virtual bool? send_completed_email { get; set; }
	public virtual Guid? profiling_question_configuration_id { get; set; }
	public virtual DateTime? trim_complete_utc { get; set; }
	public virtual Guid? asset_id_mission_logo { get; set; }
	public virtual MissionTrimKind? mission_trim_kind { get; set; }
	/// <summary>
	/// Ignored in JSON; mission_trim_details is the serialized form.
	/// </summary>
	[Newtonsoft.Json.JsonIgnoreAttribute()]
	public virtual string mission_trim_details_json { get; set; }
	public virtual string mission_logo_alt_text { get; set; }
	public virtual Guid? cost_tier_conversion_id { get; set; }
	public virtual int? duration_days { get; set; }
	
	/// <summary>
	/// Gets/Sets the public cover asset information
	/// </summary>
	public AssetData cover { get; set; }
	/// <summary>
	/// Gets a filled out structure for uploading a cover image for this mission
	/// </summary>
	public UploadedFile cover_upload { get; set; }
	/// <summary>
	/// Gets/Sets the public mission logo asset information
	/// </summary>
	public AssetData mission_logo { get; set; }
	/// <summary>
	/// Gets a filled out structure for uploading a mission logo for this mission
	/// </summary>
	public UploadedFile mission_logo_upload { get; set; }
	/// <summary>
	/// Is this mission being processed into components or being recomputed
	/// </summary>
	public bool is_processing { get; set; }
	/// <summary>
	/// Is this mission CURRENTLY available to mobile users (almost the same as response_limit == null || response_limit >= response_count)
	/// </summary>
	public bool allow_mobile { get; set; }
	/// <summary>
	/// Does the mission target a panel?
	/// </summary>
	public bool has_panel_target { get; set; }
	/// <summary>
	/// Is this mission only available on mobile
	/// </summary>
	public bool only_mobile { get; set; }
	/// <summary>
	/// Gets the current server_priority of the server that the mission is routing to
	/// </summary>
	public int server_priority { get; set; }
	/// <summary>
	/// Gets the id of the server that the mission is routing to
	/// </summary>
	public Guid server_id { get; set; }
	/// <summary>
	/// Flag to check if the mission has expected count
	/// Till this flag is true for a launched mission, display 0/X in the response pills
	/// </summary>
	public bool has_expected { get; set; }
	/// <summary>
	/// Just a helper for UI/templates to quickly detect whether or not the mission has any dependent phases
	/// </summary>
	public bool has_dependency { get; set; }
	/// <summary>
	/// Just a helper for UI/templates to quickly detect whether or not the mission has been released
	/// </summary>
	public bool has_release { get; set; }
	/// <summary>
	/// Just a helper for UI/templates to quickly detect whether or not the mission has been release-expired
	/// </summary>
	public bool has_expire { get; set; }
	/// <summary>
	/// Is this a critical mission (prevents enroller skip)
	/// </summary>
	public bool prevent_skip { get; set; }
	/// <summary>
	/// Gets the first action for this mission (will be the ONLY action until we expose more than one)
	/// </summary>
	public Action first_action { get; set; }
	/// <summary>
	/// Kind and variant of first_action are carried as separate fields, so they can be sorted and
	/// filtered without loading the action.
	/// </summary>
	public ActionKind first_action_kind { get; set; }
	public ActionKindVariant first_action_kind_variant { get; set; }
	/// <summary>
	/// Collection of pending phases (ordered by sequence)
	/// </summary>
	public PhaseSlim[] pending_phases { get; set; }
	/// <summary>
	/// Gets the brand topics that are associated with this mission request
	/// </summary>
	public BrandTopicSlim[] brand_topics { get; set; }
	public string search_text { get; set; }
	/// <summary>
	/// Number of responses
	/// </summary>
	public int response_count { get; set; }
	/// <summary>
	/// Number of non-complete responses
	/// </summary>
	public int partial_count { get; set; }
	/// <summary>
	/// Number of skipped responses
	/// </summary>
	public int skipped_count { get; set; }
	/// <summary>
	/// Gets an estimate of the current state of the brand
	/// </summary>
	public BrandState brand_state { get; set; }
	/// <summary>
	/// Name of creating user (joined by the server)
	/// </summary>
	public string creator_name { get; set; }
	/// <summary>
	/// Title of creating user (joined by the server)
	/// </summary>
	public string creator_title { get; set; }
	/// <summary>
	/// Collection of field names that are targeted by this mission (activated targeting quota rules)
	/// </summary>
	public string[] targeted_quota_fields { get; set; }
	/// <summary>
	/// Collection of KNOWN targeted attributions (where individual query_field and query_operator are both defined) - OBSOLETE: See targeted_attributions
	/// </summary>
	[Obsolete("Use targeted_attributions", false)]
	public Guid[] query_attributions { get; set; }
	/// <summary>
	/// Collection of targeted attributions (alwaya full GUIDs - no wildcards)
	/// </summary>
	public Guid[] targeted_attributions { get; set; }
	/// <summary>
	/// Unlike the *_json columns above, these arrays and objects carry no JsonIgnore and are sent
	/// as structured JSON.
	/// </summary>
	public Guid[] brand_profile_ids { get; set; }
	public Guid[] action_ids_known { get; set; }
	public MissionTarget[] targets { get; set; }
	public MissionShape[] shapes { get; set; }
	/// <summary>
	/// The Quota that is associated with the mission (if applicable)
	/// </summary>
	public Quota quota { get; set; }
	/// <summary>
	/// Gets the collection of platforms NOT allowed to execute this mission
	/// </summary>
	public DevicePlatform[] excluded_platforms { get; set; }
	/// <summary>
	/// Gets any warnings about potentially limiting platform execution based on the selected phases/actions
	/// </summary>
	[Obsolete("use feature_stats instead", false)]
	public PlatformLimitation[] platform_limitations { get; set; }
	/// <summary>
	/// Gets the sampling rules for the associated actions (only one action allowed for the near future)
	/// </summary>
	public SamplingSimple sampling { get; set; }
	/// <summary>
	/// will return true if the Quota is reached for this mission
	/// </summary>
	public bool limit_reached { get; set; }
	/// <summary>
	/// Returns the name of the target profile pulled from profiles
	/// </summary>
	public string target_profile_name { get; set; }
	/// <summary>
	/// Returns true if the mission has monadic variants
	/// </summary>
	public bool has_monadic { get; set; }
	/// <summary>
	/// Returns the collection of monadic variants for the mission (if any)
	/// </summary>
	public MonadicVariantInfo[] monadic_variants { get; set; }
	/// <summary>
	/// Gets the array of tag IDs associated with this mission
	/// </summary>
	public Guid[] brand_tag_ids { get; set; }
	/// <summary>
	/// Gets the associated tags for this mission
	/// </summary>
	public LookupPair[] brand_tags { get; set; }
	public IDPair[] translated_languages { get; set; }
	/// <summary>
	/// Gets a collection of translated values for the first_action that the viewing user does not know the language of
	/// </summary>
	public string first_action_translations { get; set; }
	/// <summary>
	/// For list views, how many actions does each mission have?
	/// </summary>
	public int action_count { get; set; }
	/// <summary>
	/// Detailed breakdown of allotment usage (before targeting quotas) - using this column requires it to be specifically requested during the data retrieval operation
	/// </summary>
	public AllotmentUtilization[] allotment_utilization { get; set; }
	/// <summary>
	/// Detailed breakdown of credit utilization (after targeting quotas) - using this column requires it to be specifically requested during the data retrieval operation
	/// </summary>
	public CreditUtilization[] credit_utilization { get; set; }
	/// <summary>
	/// Detailed breakdown of currency utilization (after targeting quotas) - using this column requires it to be specifically requested during the data retrieval operation
	/// </summary>
	public CurrencyUtilization[] currency_utilization { get; set; }
	/// <summary>
	/// monadic_settings_json is not JSON-ignored, so both it and this parsed form can appear in the
	/// payload.
	/// </summary>
	public MonadicVariantSetting monadic_settings { get; set; }
	public MaxDiffSettings maxdiff_settings { get; set; }
	public bool is_template { get; set; }
	public TemplateSettings template_settings { get; set; }
	public CintSurveyOrderInfo cint_surveys { get; set; }
	/// <summary>
	/// There is some data we get from CINT only on launch. To populate this data, we need information from mission model (mission requirements and quota) 
	/// </summary>
	public CintMissionData cint_mission_data { get; set; }
	/// <summary>
	/// Nullable, so null means no level is set rather than the enum's default member.
	/// </summary>
	public TemplateInteractionLevel? template_interaction_level { get; set; }
	/// <summary>
	/// The action_stats column represents a local utilization of the action_stats_json column ({"total": {}, "new": {}, "streams": [], "sorted_contexts": []})
	/// </summary>
	public ActionStat[] action_stats { get; set; }
	/// <summary>
	/// The feature_stats column represents a local utilization of the feature_stats_json column (an array)
	/// </summary>
	public FeatureStat[] feature_stats { get; set; }
	public DateTime updated_utc { get; set; }
	public DateTime? translation_invalidated_utc { get; set; }
	public DateTime? earliest_translation_utc { get; set; }
	public bool has_piping { get; set; }
	/// <summary>
	/// Collection of associated mission IDs
	/// </summary>
	public Guid[] piped_mission_ids { get; set; }
	/// <summary>
	/// Gets calculated column for earliest mission target start date
	/// </summary>
	public DateTime? earliest_mission_target_utc { get; set; }
	public Rejection rejection { get; set; }
	public ProfilingQuestionConfiguration profiling_question_configuration { get; set; }
	/// <summary>
	/// The cint_country_id column represents the CINT Country ID attached to the Mission
	/// </summary>
	public Guid? cint_country_id { get; set; }
	public ExternalLinkSettings external_link_settings { get; set; }
	public MissionTrimDetails[] mission_trim_details { get; set; }
	public CostTierConversion cost_tier_conversion { get; set; }
	public ConvertedActionCreditRequirements converted_credit_requirements { get; set; }
	public virtual DateTime? sync_success_utc { get; set; }
	public virtual DateTime? patch_utc { get; set; }
	/// <summary>
	/// Returns the equivalent of a client type (for client naming standards purposes)
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public override FieldType GetFieldType(string name)
	{
		// Maps a column name to the filter type the client should use; any name not listed falls
		// through to the base class.
		switch(name){
			case "mission_id" : return FieldType.GUID;
			case "brand_id" : return FieldType.GUID;
			case "asset_id_cover" : return FieldType.GUID;
			case "user_id_creator" : return FieldType.GUID;
			case "action_config_id" : return FieldType.GUID;
			case "target_profile_id" : return FieldType.GUID;
			case "template_id" : return FieldType.GUID;
			case "template_configuration_id" : return FieldType.GUID;
			case "quota_id" : return FieldType.GUID;
			case "user_id_completer" : return FieldType.GUID;
			case "cost_tier_id_override" : return FieldType.GUID;
			case "cloned_from_mission_id" : return FieldType.GUID;
			case "data_classification_id" : return FieldType.GUID;
			case "user_id_launcher" : return FieldType.GUID;
			case "onboarding_id" : return FieldType.GUID;
			case "quarantine_id" : return FieldType.GUID;
			// Enum columns from here on are typed INT, matching how their values are compared.
			case "mission_kind" : return FieldType.INT;
			case "mission_status" : return FieldType.INT;
			case "mission_live_status" : return FieldType.INT;
			case "global_mission_status" : return FieldType.INT;
			case "external_identifier" : return FieldType.STRING;
			case "external_process_tag" : return FieldType.STRING;
			case "external_system" : return FieldType.STRING;
			case "local_filter" : return FieldType.STRING;
			case "external_json" : return FieldType.STRING;
			case "excluded_platforms_json" : return FieldType.STRING;
			case "transparent" : return FieldType.BOOL;
			case "monadic_enabled" : return FieldType.BOOL;
			case "is_gdpr" : return FieldType.BOOL;
			case "is_sensitive" : return FieldType.BOOL;
			case "external_cookie_required" : return FieldType.BOOL;
			case "transfer_status" : return FieldType.INT;
			case "highlight_kind" : return FieldType.INT;
			case "transfer_errors" : return FieldType.INT;
			case "transfer_total" : return FieldType.INT;
			case "transfer_current" : return FieldType.INT;
			case "points" : return FieldType.INT;
			case "weight" : return FieldType.INT;
			case "estimated_response_count" : return FieldType.INT;
			case "estimated_response_utc" : return FieldType.DATETIME;
			case "processing_utc" : return FieldType.DATETIME;
			case "should_trim" : return FieldType.BOOL;
			case "response_limit" : return FieldType.INT;
			case "stamp_utc" : return FieldType.DATETIME;
			case "release_utc" : return FieldType.DATETIME;
			case "expire_utc" : return FieldType.DATETIME;
			case "completed_utc" : return FieldType.DATETIME;
			// cint_commit is still typed DECIMAL here even though the property is marked obsolete,
			// so filters on it keep working.
			case "cint_commit" : return FieldType.DECIMAL;
			case "mission_code" : return FieldType.STRING;
			case "mission_caption" : return FieldType.STRING;
			case "mission_description" : return FieldType.STRING;
			case "monadic_variants_json" : return FieldType.STRING;
			case "brand_tags_json" : return FieldType.STRING;
			case "anonymized_utc" : return FieldType.DATETIME;
			case "global_stats_utc" : return FieldType.DATETIME;
			case "monadic_settings_json" : return FieldType.STRING;
			case "template_settings_json" : return FieldType.STRING;
			case "maxdiff_settings_json" : return FieldType.STRING;
			case "action_stats_json" : return FieldType.STRING;
			case "cint_surveys_json" : return FieldType.STRING;
			case "cint_mission_data_json" : return FieldType.STRING;
			case "cint_log" : return FieldType.STRING;
			case "brand_profile_ids_json" : return FieldType.STRING;
			case "template_guid_mapping_json" : return FieldType.STRING;
			case "feature_stats_json" : return FieldType.STRING;
			case "external_link_settings_json" : return FieldType.STRING;
			case "preview_disabled" : return FieldType.BOOL;
			case "rejection_json" : return FieldType.STRING;
			case "send_completed_email" : return FieldType.BOOL;
			case "profiling_question_configuration_id" : return FieldType.GUID;
			case "trim_complete_utc" : return FieldType.DATETIME;
			case "asset_id_mission_logo" : return FieldType.GUID;
			case "mission_trim_kind" : return FieldType.INT;
			case "mission_trim_details_json" : return FieldType.STRING;
			case "mission_logo_alt_text" : return FieldType.STRING;
			case "cost_tier_conversion_id" : return FieldType.GUID;
			case "duration_days" : return FieldType.INT;
		}
		// Unknown names, including null, are resolved by SDKModel.GetFieldType.
		return base.GetFieldType(name);
	}
	/// <summary>
	/// Returns the sort key for a field name: listed names come back unchanged, any name containing
	/// a dot passes through unchecked, and everything else, including null, becomes an empty
	/// string. For example, "points" gives "points", "quota.name" gives "quota.name" and "foo"
	/// gives "".
	/// </summary>
	public static string GetSortField(string name)
	{
		// Cases are grouped only for matching; their order has no effect on the result.
		switch(name){
			case "mission_id" :
			case "expire_utc" :
			case "has_expire" :
			case "brand_tags" :
			case "has_piping" :
			case "brand_id" :
			case "quota_id" :
			case "cint_log" :
			case "sampling" :
			case "asset_id_cover" :
			case "mission_status" :
			case "highlight_kind" :
			case "transfer_total" :
			case "processing_utc" :
			case "response_limit" :
			case "pending_phases" :
			case "response_count" :
			case "anonymized_utc" :
			case "rejection_json" :
			case "has_dependency" :
			case "user_id_creator" :
			case "external_system" :
			case "monadic_enabled" :
			case "transfer_status" :
			case "transfer_errors" :
			case "mission_caption" :
			case "brand_tags_json" :
			case "server_priority" :
			case "cint_country_id" :
			case "action_config_id" :
			case "user_id_launcher" :
			case "transfer_current" :
			case "global_stats_utc" :
			case "preview_disabled" :
			case "has_panel_target" :
			case "action_ids_known" :
			case "monadic_variants" :
			case "monadic_settings" :
			case "maxdiff_settings" :
			case "target_profile_id" :
			case "action_stats_json" :
			case "user_id_completer" :
			case "cint_surveys_json" :
			case "trim_complete_utc" :
			case "mission_trim_kind" :
			case "first_action_kind" :
			case "brand_profile_ids" :
			case "template_settings" :
			case "cint_mission_data" :
			case "piped_mission_ids" :
			case "template_id" :
			case "should_trim" :
			case "transparent" :
			case "release_utc" :
			case "cint_commit" :
			case "only_mobile" :
			case "has_release" :
			case "search_text" :
			case "brand_state" :
			case "has_monadic" :
			case "is_template" :
			case "updated_utc" :
			case "template_configuration_id" :
			case "mission_trim_details_json" :
			case "first_action_kind_variant" :
			case "first_action_translations" :
			case "cost_tier_id_override" :
			case "global_mission_status" :
			case "monadic_variants_json" :
			case "monadic_settings_json" :
			case "maxdiff_settings_json" :
			case "asset_id_mission_logo" :
			case "mission_logo_alt_text" :
			case "targeted_quota_fields" :
			case "targeted_attributions" :
			case "allotment_utilization" :
			case "cloned_from_mission_id" :
			case "data_classification_id" :
			case "estimated_response_utc" :
			case "template_settings_json" :
			case "cint_mission_data_json" :
			case "brand_profile_ids_json" :
			case "external_link_settings" :
			case "onboarding_id" :
			case "quarantine_id" :
			case "external_json" :
			case "completed_utc" :
			case "creator_title" :
			case "duration_days" :
			case "is_processing" :
			case "partial_count" :
			case "skipped_count" :
			case "limit_reached" :
			case "brand_tag_ids" :
			case "feature_stats" :
			case "mission_kind" :
			case "action_count" :
			case "local_filter" :
			case "has_expected" :
			case "is_sensitive" :
			case "mission_code" :
			case "allow_mobile" :
			case "prevent_skip" :
			case "first_action" :
			case "brand_topics" :
			case "creator_name" :
			case "cint_surveys" :
			case "action_stats" :
			case "mission_live_status" :
			case "external_identifier" :
			case "mission_description" :
			case "target_profile_name" :
			case "external_process_tag" :
			case "send_completed_email" :
			case "platform_limitations" :
			case "translated_languages" :
			case "currency_utilization" :
			case "mission_trim_details" :
			case "cost_tier_conversion" :
			case "excluded_platforms_json" :
			case "cost_tier_conversion_id" :
			case "is_gdpr" :
			case "targets" :
			case "external_cookie_required" :
			case "estimated_response_count" :
			case "earliest_translation_utc" :
			case "points" :
			case "weight" :
			case "shapes" :
			case "stamp_utc" :
			case "server_id" :
			case "rejection" :
			case "template_guid_mapping_json" :
			case "template_interaction_level" :
			case "feature_stats_json" :
			// Obsolete members are still accepted as sort keys, so old sort requests keep
			// resolving.
			case "query_attributions" :
			case "excluded_platforms" :
			case "credit_utilization" :
			case "external_link_settings_json" :
			case "translation_invalidated_utc" :
			case "earliest_mission_target_utc" :
			case "profiling_question_configuration_id" :
			case "quota" :
			case "profiling_question_configuration" :
			case "converted_credit_requirements" :
			return name;
			// The null check must come before IndexOf, because calling IndexOf on null would
			// throw.
			default : return name != null && name.IndexOf('.') >= 0 ? name : "";
		}
	}
	
}
}
