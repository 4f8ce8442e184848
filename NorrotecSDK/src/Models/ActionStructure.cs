using System;
using System.Collections.Generic;
using Norrotec.SDK.Models.Piping;
using System.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// An option for the MaxDiff action type.
    /// </summary>
    public class ActionStructureMaxDiffOption : IActionStructureOption, IPipeableActionStructureOption, IActionStructureImageOption
    {
        /// <summary>
        /// The answer ID for the answer option.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// The answer label.
        /// </summary>
        public string answer_text { get; set; }

        /// <summary>
        /// The metric answer ID.
        /// </summary>
        public Guid? metric_answer_id { get; set; }

        /// <summary>
        /// The priority of this answer option (120 = highest, 0 = lowest)
        /// </summary>
        public int priority { get; set; }

        /// <summary>
        /// An arbitrary external ID associated with this answer option.
        /// </summary>
        public string external_identifier { get; set; }

        /// <summary>
        /// The alt text string for an asset, if any.
        /// </summary>
        public string asset_alt_text { get; set; }

        /// <summary>
        /// The data for a response asset, if any.
        /// </summary>
        public AssetData asset { get; set; }

        /// <summary>
        /// An object that will be uploaded to an Asset with an asset id that is assigned to this option, when publishing an action.
        /// Either the asset or asset_upload can be uploaded. Setting this will overwrite the assetdata when publishing
        /// </summary>
        public UploadedFile asset_upload { get; set; }

        /// <summary>
        /// An id that is assigned after an asset has been uploaded during a Publish Action request.
        /// </summary>
        public Guid? asset_id { get; set; }

        /// <summary>
        /// An arbitrary value of the metric, ex: type of metric
        /// </summary>
        public string metric_value_primary { get; set; }

        /// <summary>
        /// An arbitrary value of the metric, ex: rank of a metric type
        /// </summary>
        public string metric_value_secondary { get; set; }

        /// <summary>
        /// Answer instructions to be shown in your app.
        /// </summary>
        public string answer_text_instructions { get; set; }

        /// <summary>
        /// Text to show in the UI instead of the answer text.
        /// </summary>
        public string ui_text { get; set; }

        /// <summary>
        /// Whether this answer option should be piped from another action or not.
        /// </summary>
        public bool is_piped { get; set; }

        /// <summary>
        /// The ID of the mission that contains the piping action. Only used when is_piped is true.
        /// </summary>
        public Guid? piped_mission_id { get; set; }

        /// <summary>
        /// The ID of the piping action. Only used when is_piped is true.
        /// </summary>
        public Guid? piped_action_id { get; set; }

        /// <summary>
        /// The kind of pipe, based upon piped action type.
        /// </summary>
        public PipeKind? piped_answer_kind { get; set; }

        /// <summary>
        /// The answer to pipe in, depending on the piped action type
        ///  - For AnswerMultipleChoice piped actions, this is the answer ID.
        ///  - For MonadicMultipleChoice piped actions, this is the monadic metric applicability ID.
        ///  - For OpenEnded piped actions, this is the open ended answer ID.
        ///  - For OpenEndedVideo piped actions, this is the open ended video answer ID.
        ///  - For SharedLink piped actions, this is the link share answer ID.
        ///  - For SharedPhoto piped actions, this is the photo share answer ID.
        ///  - For NorrotecPro piped actions, this is the NorrotecPro answer ID.
        ///  - For Maxdiff piped actions, this is the best/worst option answer ID.
        /// </summary>
        public Guid? piped_answer_id { get; set; }

        /// <summary>
        /// If true, use the answer provided by the user as the answer to the piping action.
        /// </summary>
        public bool piped_answer_is_user_provided { get; set; }

        /// <summary>
        /// If true, the option should only be piped when the piped action has been selected.
        /// 
        /// This is set based on the parent option configuration.
        /// </summary>
        public bool piped_answer_on_selection_only { get; set; }

        /// <summary>
        /// Whether this option is piped from BoostPiping.CopyOthers
        /// </summary>
        public bool piped_is_other { get; set; }

        /// <summary>
        /// Whether this option is piped from BoostPiping.CopyNone
        /// </summary>
        public bool piped_is_none { get; set; }

    }

    /// <summary>
    /// The MultipleChoice-specific settings.
    /// </summary>
    /// <remarks>
    /// <para>The MultipleChoice action type presents a collection of choices the user is required to select or rank.</para>
    /// </remarks>

    public class ActionStructureMultipleChoice
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionStructureMultipleChoice()
        {
            // The list starts empty so callers can Add options without a null check. An explicit
            // null in incoming JSON still replaces it, so deserialized instances can hold null
            // here.
            options = new List<ActionStructureMultipleChoiceOption>();
        }

        /// <summary>
        /// True when this question can be piped as a hint to another one.
        /// </summary>
        public bool is_pipeable_source { get; set; } = true;

        /// <summary>
        /// The question for the action
        /// </summary>
        public string question { get; set; }

        /// <summary>
        /// The original question before Boost translation.
        /// </summary>
        public string original_question { get; set; }

        /// <summary>
        /// Helper text showed under the action prompt
        /// </summary>
        public string help_text { get; set; }

        /// <summary>
        /// The collection of option variants.
        /// </summary>
        public MonadicVariantMultipleChoiceConfig[] variants { get; set; }

        /// <summary>
        /// The maximum number of choices the user may select.
        /// </summary>
        public int max_choices { get; set; }

        /// <summary>
        /// The minimum number of choices the user must select.
        /// </summary>
        public int min_choices { get; set; }

        /// <summary>
        /// True if an "other" choice is included.
        /// </summary>
        public bool include_other { get; set; }

        /// <summary>
        /// True if the "other" choice is an expected answer.
        /// </summary>
        public bool include_other_expected { get; set; }

        /// <summary>
        /// The prompt for the "other" choice.
        /// </summary>
        public string other_prompt { get; set; }

        /// <summary>
        /// True if a "none" choice is included.
        /// </summary>
        public bool include_none { get; set; }

        /// <summary>
        /// True if the "none" choice is an expected answer.
        /// </summary>
        public bool include_none_expected { get; set; }

        /// <summary>
        /// The prompt for the "none" choice.
        /// </summary>
        public string none_prompt { get; set; }

        /// <summary>
        /// True if the options should be shown in random order.
        /// </summary>
        public bool randomize { get; set; }

        /// <summary>
        /// The answer options for the action.
        /// </summary>
        public List<ActionStructureMultipleChoiceOption> options { get; set; }

        /// <summary>
        /// The IDs of the expected answers.
        /// </summary>
        public Guid[] expected_answers { get; set; }

        /// <summary>
        /// If the selected answers must match the expected answers exactly.
        /// </summary>
        public bool expected_answers_exact { get; set; }

        /// <summary>
        /// If any of the expected answers is accepted.
        /// </summary>
        public bool expected_answers_any { get; set; }

        /// <summary>
        /// If the answer is required to be one of the expected answers.
        /// </summary>
        public bool expected_answers_enabled { get; set; }

        /// <summary>
        /// An arbitrary external provider.
        /// </summary>
        public string external_provider { get; set; }

        /// <summary>
        /// An arbitrary external ID associated with this action.
        /// </summary>
        public string external_identifier { get; set; }

        /// <summary>
        /// The preset kind of answer options, if any.
        /// </summary>
        public ActionStructureMultipleChoiceKind multiple_choice_kind { get; set; }

        /// <summary>
        /// The preset metric, if any.
        /// </summary>
        public ActionStructureMultipleChoiceMetric monadic_metric { get; set; }

        /// <summary>
        /// True if the answer options are images.
        /// </summary>
        public bool image_answers { get; set; }

        //Monadic Benchmark Settings
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// Property names use snake_case because they are serialized as they stand. Renaming any of
        /// them changes the JSON key that is sent and read.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public bool option_instructions_enabled { get; set; }
        public string question_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string other_metric_value_primary { get; set; }
        public string other_metric_value_secondary { get; set; }
        public string none_metric_value_primary { get; set; }
        public string none_metric_value_secondary { get; set; }
        //end monadic benchmark

        /// <summary>
        /// List of incoming pipes routed to this question.
        /// </summary>
        public IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Incoming pipes global settings.
        /// </summary>
        public IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Advice for the ai.
        /// </summary>
        public Advice[] advice { get; set; }

        /// <summary>
        /// The ActionPrototypeAction text stated by the ASA
        /// </summary>
        public string action_prototype_action_text { get; set; }
        /// <summary>
        /// The ActionPrototypeAction Helper text stated by the ASA
        /// </summary>
        public string action_prototype_action_helper_text { get; set; }
    }

    /// <summary>
    /// Preset set of answer options for a MultipleChoice action.
    /// </summary>
    public class ActionStructureMultipleChoiceMetric
    {
        /// <summary>
        /// Preset metric ID for a MultipleChoice action.
        /// </summary>
        public Guid monadic_metric_id { get; set; }

        /// <summary>
        /// Label text for the customizable metric.
        /// </summary>
        public string metric_label_text { get; set; }

        /// <summary>
        /// High label text for the value of the metric.
        /// </summary>
        public string metric_label_high { get; set; }

        /// <summary>
        /// Low label text for the value of the metric
        /// </summary>
        public string metric_label_low { get; set; }

        /// <summary>
        /// Preset metric name for a MonadicMultipleChoice action.
        /// </summary>
        public string monadic_metric_name { get; set; }
    }

    /// <summary>
    /// An option for an AnswerMultipleChoice action.
    /// </summary>
    public class ActionStructureMultipleChoiceOption : IActionStructureOption, IPipeableActionStructureOption, IActionStructureImageOption, IExpectedAnswerOption
    {
        /// <summary>
        /// The answer ID for the answer option.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// The answer label.
        /// </summary>
        public string answer_text { get; set; }

        /// <summary>
        /// Text to show in the UI instead of the answer text.
        /// </summary>
        public string ui_text { get; set; }

        /// <summary>
        /// True if this option represents and "other" choice.
        /// </summary>
        public bool is_other { get; set; }

        /// <summary>
        /// True if this option represents an "none" choice.       
        /// </summary>        
        public bool is_none { get; set; }

        /// <summary>
        /// True if this option is an expected answer. Either this property or the `expected_answers` property of the action must be set, but not both.
        /// </summary>
        public bool is_expected { get; set; }

        /// <summary>
        /// The priority of this answer option (120 = highest, 0 = lowest).
        /// </summary>
        /// <value>The priority.</value>
        public int priority { get; set; }

        /// <summary>
        /// The weight of this answer if expected_answers_enabled is true. Max choices = weights. Higher weight means higher score.Higher priority means the answer will appear earlier in the suggested answers. 
        /// </summary>        
        public int weight { get; set; }

        /// <summary>
        /// An arbitrary tag associated with this answer option.
        /// </summary>
        public string tag { get; set; }

        /// <summary>
        /// An arbitrary external ID associated with this answer option.
        /// </summary>
        public string external_identifier { get; set; }

        /// <summary>
        /// An arbitrary value of the metric, ex: frequency
        /// </summary>
        public string metric_value_primary { get; set; }

        /// <summary>
        /// An arbitrary value of the metric, ex: item rank of a metric type
        /// </summary>
        public string metric_value_secondary { get; set; }

        /// <summary>
        /// Answer instructions to be shown in your app.
        /// </summary>
        public string answer_text_instructions { get; set; }

        /// <summary>
        /// The alt text string for an asset, if any.
        /// </summary>
        public string asset_alt_text { get; set; }

        /// <summary>
        /// The data for a response asset, if any.
        /// </summary>
        public AssetData asset { get; set; }

        /// <summary>
        /// An object that will be uploaded to an Asset with an asset id that is assigned to this option, when publishing an action.
        /// Either the asset or asset_upload can be uploaded. Setting this will overwrite the assetdata when publishing
        /// </summary>
        public UploadedFile asset_upload { get; set; }

        /// <summary>
        /// An id that is assigned after an asset has been uploaded during a Publish Action request.
        /// </summary>
        public Guid? asset_id { get; set; }

        /// <summary>
        /// Whether this answer option should be piped from another action or not.
        /// </summary>
        public bool is_piped { get; set; }

        /// <summary>
        /// The ID of the mission that contains the piping action. Only used when is_piped is true.
        /// </summary>
        public Guid? piped_mission_id { get; set; }

        /// <summary>
        /// The ID of the piping action. Only used when is_piped is true.
        /// </summary>
        public Guid? piped_action_id { get; set; }

        /// <summary>
        /// The kind of pipe, based upon piped action type.
        /// </summary>
        public PipeKind? piped_answer_kind { get; set; }

        /// <summary>
        /// The answer to pipe in, depending on the piped action type
        ///  - For AnswerMultipleChoice piped actions, this is the answer ID.
        ///  - For MonadicMultipleChoice piped actions, this is the monadic metric applicability ID.
        ///  - For OpenEnded piped actions, this is the open ended answer ID.
        ///  - For OpenEndedVideo piped actions, this is the open ended video answer ID.
        ///  - For SharedLink piped actions, this is the link share answer ID.
        ///  - For SharedPhoto piped actions, this is the photo share answer ID.
        ///  - For NorrotecPro piped actions, this is the NorrotecPro answer ID.
        ///  - For Maxdiff piped actions, this is the best/worst option answer ID.
        /// </summary>
        public Guid? piped_answer_id { get; set; }

        /// <summary>
        /// If true, use the answer provided by the user as the answer to the piping action.
        /// </summary>
        public bool piped_answer_is_user_provided { get; set; }

        /// <summary>
        /// If true, the option should only be piped when the piped action has been selected.
        /// 
        /// This is set based on the parent option configuration.
        /// </summary>
        public bool piped_answer_on_selection_only { get; set; }

        /// <summary>
        /// Whether this option is piped from BoostPiping.CopyOthers
        /// </summary>
        public bool piped_is_other { get; set; }

        /// <summary>
        /// Whether this option is piped from BoostPiping.CopyNone
        /// </summary>
        public bool piped_is_none { get; set; }

        /// <summary>
        /// True if this option should be hidden from the user.
        /// Useful when you want to render a suggested answer but not display it as an option in the list of choices.
        /// </summary>
        public bool is_hidden { get; set; }

    }

    /// <summary>
    /// The action structure for an OpenEnded action.
    /// </summary>
    public class ActionStructureOpenEnded
    {
        /// <summary>
        /// The question for the action
        /// </summary>
        public string question { get; set; }
        /// <summary>
        /// The original question before Boost translation.
        /// </summary>
        public string original_question { get; set; }

        /// <summary>
        /// The placeholder for the open ended texfield.
        /// </summary>
        public string placeholder { get; set; }

        /// <summary>
        /// The help text displayed under the open ended texfield.
        /// </summary>
        public string help_text { get; set; }

        /// <summary>
        /// The collection of option variants.
        /// </summary>
        public MonadicVariantOpenEndedConfig[] variants { get; set; }

        /// <summary>
        /// The maximum number of characters of a response.
        /// </summary>
        public int max_characters { get; set; }

        /// <summary>
        /// The minimum number of characters of a response.
        /// </summary>
        public int min_characters { get; set; }

        /// <summary>
        /// The number of lines of the open ended texfield.
        /// </summary>
        public int lines { get; set; }

        /// <summary>
        /// The validation type for the input file.
        /// </summary>
        public ValidationType validation { get; set; }

        /// <summary>
        /// The answer ID for this action.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// An arbitrary external provider.
        /// </summary>
        public string external_provider { get; set; }

        /// <summary>
        /// An arbitrary external identifier.
        /// </summary>
        public string external_identifier { get; set; }

        /// <summary>
        /// If the answer is required to be one of specific options
        /// </summary>
        public bool expected_answers_enabled { get; set; }

        /// <summary>
        /// If the expected answer provided matches exacly the expected answer
        /// </summary>
        public bool expected_answer_exact { get; set; }

        /// <summary>
        /// The expected answer separated by comma
        /// </summary>
        public string expected_answer { get; set; }

        //Monadic Benchmark Settings
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// Property names use snake_case because they are serialized as they stand. Renaming any of
        /// them changes the JSON key that is sent and read.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public string question_instructions { get; set; }
        public string placeholder_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string metric_value_primary { get; set; }
        public string metric_value_secondary { get; set; }

        //end monadic benchmark

        /// <summary>
        /// Whether this action is pipeable or not.
        /// </summary>
        public bool is_pipeable_source { get; set; }

        /// <summary>
        /// List of incoming pipes for this action
        /// </summary>
        public Piping.IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Configuration for the action's incoming pipes
        /// </summary>
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Additional instructions intended for an LLM
        /// </summary>
        public Advice[] advice { get; set; }
    }

    /// <summary>
    /// The action structure for an OpenEndedVideo action.
    /// </summary>
    public class ActionStructureOpenEndedVideo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionStructureOpenEndedVideo()
        {
        }

        /// <summary>
        /// The answer ID for this action.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// The prompt for the action.
        /// </summary>
        public string question { get; set; }
        /// <summary>
        /// The help text displayed to explain the requirements for the video.
        /// </summary>
        public string help_text { get; set; }

        /// <summary>
        /// The minimum duration of the video to accept.
        /// </summary>
        public int min_duration_seconds { get; set; }

        /// <summary>
        /// The maximum duration of the video to accept.
        /// </summary>
        public int max_duration_seconds { get; set; }

        /// <summary>
        /// The maximum file size in bytes of the video to accept.
        /// </summary>
        public int max_size_bytes { get; set; }

        /// <summary>
        /// The ID of the consent document to show to the user.
        /// </summary>
        public Guid required_legal_id { get; set; }

        /// <summary>
        /// True when this action is pipeable as input to another action.
        /// </summary>
        public bool is_pipeable_source { get; set; }

        /// <summary>
        /// List of incoming pipes for this action
        /// </summary>
        public Piping.IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Configuration for the action's incoming pipes
        /// </summary>
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Additional advice for the LLM used by Norrotec AI.
        /// </summary>
        public Advice[] advice { get; set; }

        /// <summary>
        /// The action carries both required_legal_id and this full Legal object. Nothing here keeps
        /// the two in agreement, so anyone setting one should set the other to match.
        /// </summary>
        public Legal required_legal { get; set; }

        /// <summary>
        /// The number of hours to wait before the response is anonymized.
        ///
        /// Anonymization helps conserve storage space by deleting personal identification details.
        /// </summary>
        public int anonymize_after_hours { get; set; }
    }

    /// <summary>
    /// The action structure for a PhotoAcquisition action.
    /// </summary>
    public class ActionStructurePhotoAcquisition
    {
        /// <summary>
        /// The question for the action
        /// </summary>
        public string question { get; set; }

        /// <summary>
        /// The original question before Boost translation.
        /// </summary>
        public string original_question { get; set; }

        /// <summary>
        /// The maximum number of photos to accept.
        /// </summary>
        public int max_photos { get; set; }

        /// <summary>
        /// The minimum number of photos to accept.
        /// </summary>
        public int min_photos { get; set; }

        /// <summary>
        /// The answer ID for this action.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// If the user may add a caption to the photos.
        /// </summary>
        public bool allow_caption { get; set; }

        /// <summary>
        /// If the photos must be original in time/location, the app should allow only take new photos.
        /// </summary>
        public bool verify_original { get; set; }

        /// <summary>
        /// An arbitrary external identifier.
        /// </summary>
        public string external_identifier { get; set; }

        //Monadic Benchmark Settings
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// Property names use snake_case because they are serialized as they stand. Renaming any of
        /// them changes the JSON key that is sent and read.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public string question_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string metric_value_primary { get; set; }
        public string metric_value_secondary { get; set; }
        //end monadic benchmark

        /// <summary>
        /// True when this action is pipeable as input to another action.
        /// </summary>
        public bool is_pipeable_source { get; set; }

        /// <summary>
        /// List of incoming pipes for this action
        /// </summary>
        public Piping.IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Configuration for the action's incoming pipes
        /// </summary>
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Additional advice for the LLM used by Norrotec AI.
        /// </summary>
        public Advice[] advice { get; set; }
    }

    /// <summary>
    /// The settings for Norrotec's singular action OpenEndedVideo.
    /// </summary>
    public class ActionStructureSettingsOpenEndedVideo
    {
        /// <summary>
        /// Default maxmimum length of the video in seconds.
        /// </summary>
        public const int MAX_DURATION_SECONDS = 120;

        /// <summary>
        /// Default minimum length of the video in seconds.
        /// </summary>
        public const int MIN_DURATION_SECONDS = 15;

        /// <summary>
        /// Default maximum size of the video in bytes
        /// </summary>
        public const int MAX_SIZE_BYTES = 262144000;

        /// <summary>
        /// Default time to wait before anonymizing a response. (1 year in hours)
        /// </summary>
        public const int ANONYMIZE_AFTER_HOURS = 8760;

        /// <summary>
        /// Easy way to get an instance of the settings with default values.
        /// </summary>
        /// <remarks>
        /// The default values are:
        /// ```
        ///  settings.min_duration_seconds = MIN_DURATION_SECONDS;
        ///  settings.max_duration_seconds = MAX_DURATION_SECONDS;
        ///  settings.max_bytes = MAX_SIZE_BYTES;
        ///  settings.legal_optin_id = new Guid("38D9483B-00C1-447D-A2DA-35D72063C302");
        ///  settings.anonymize_after_hours = ANONYMIZE_AFTER_HOURS;
        /// ```
        /// </remarks>
        /// <returns>An instance of ActionStructureSettingsOpenEndedVideo with default values.</returns>
        public static ActionStructureSettingsOpenEndedVideo GetDefaultValues()
        {
            // The factory assigns the same constants that the property initializers below already
            // apply, so a plain constructor call gives equal values. When a default changes,
            // update both the constant and the literal Guid in the factory and in the initializer,
            // or the two ways of building settings will drift apart.
            var settings = new ActionStructureSettingsOpenEndedVideo();
            settings.min_duration_seconds = MIN_DURATION_SECONDS;
            settings.max_duration_seconds = MAX_DURATION_SECONDS;
            settings.max_bytes = MAX_SIZE_BYTES;
            // The consent document ID is repeated as a literal here and in the initializer for
            // legal_optin_id; both copies must stay identical.
            settings.legal_optin_id = new Guid("38D9483B-00C1-447D-A2DA-35D72063C302");
            // 8760 hours is 365 days times 24 hours, so the default keeps a response for one
            // non-leap year before anonymizing it.
            settings.anonymize_after_hours = ANONYMIZE_AFTER_HOURS;
            return settings;
        }

        /// <summary>
        /// These initializers run on every construction, including when Newtonsoft.Json
        /// deserializes. A JSON payload that omits a field therefore keeps the default rather than
        /// falling back to zero.
        /// </summary>
        public int min_duration_seconds { get; set; } = MIN_DURATION_SECONDS;
        public int max_duration_seconds { get; set; } = MAX_DURATION_SECONDS;
        /// <summary>
        /// The default of 262144000 bytes is 250 × 1024 × 1024, or 250 MiB. It fits well under
        /// int.MaxValue (about 2.1 billion), but any default above roughly 2 GiB would need a wider
        /// type. The property is named max_bytes, while the per-action field on
        /// ActionStructureOpenEndedVideo is max_size_bytes, so the JSON keys differ between the two
        /// types.
        /// </summary>
        public int max_bytes { get; set; } = MAX_SIZE_BYTES;
        /// <summary>
        /// new Guid(string) parses this text on every construction and throws FormatException if
        /// the literal is ever mistyped.
        /// </summary>
        public Guid legal_optin_id { get; set; } = new Guid("38D9483B-00C1-447D-A2DA-35D72063C302");
        public int anonymize_after_hours { get; set; } = ANONYMIZE_AFTER_HOURS;
    }

    /// <summary>
    /// The action structure for a ShareLink action.
    /// </summary>
    public class ActionStructureShareLink
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionStructureShareLink()
        {
            // Platforms start as an empty list so callers can Add without a null check. A JSON
            // payload carrying an explicit null can still set the property to null.
            platforms = new List<ActionStructureSharePlatform>();
        }

        /// <summary>
        /// A list of platforms where the user might share the link.
        /// </summary>
        public List<ActionStructureSharePlatform> platforms { get; set; }

        /// <summary>
        /// The action prompt to relate to the user if they're not very familiar with the content.
        /// </summary>
        public string prompt { get; set; }

        /// <summary>
        /// The original prompt before Boost translation.
        /// </summary>
        public string original_prompt { get; set; }

        /// <summary>
        /// The URL where the user can review content.
        /// </summary>
        public string link { get; set; }

        /// <summary>
        /// Hashtags to display as suggestions when sharing on social media
        /// </summary>
        public string hashtags { get; set; }

        /// <summary>
        /// The answer id for this action.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// An arbitrary external identifier.
        /// </summary>
        public string external_identifier { get; set; }

        //Monadic Benchmark Settings
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// Property names use snake_case because they are serialized as they stand. Renaming any of
        /// them changes the JSON key that is sent and read.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public string prompt_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string metric_value_primary { get; set; }
        public string metric_value_secondary { get; set; }
        //end monadic benchmark

        /// <summary>
        /// True when this action is pipeable as input to another action.
        /// </summary>
        public bool is_pipeable_source { get; set; }

        /// <summary>
        /// List of incoming pipes for this action
        /// </summary>
        public Piping.IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Configuration for the action's incoming pipes
        /// </summary>
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Additional advice for the LLM used by Norrotec AI.
        /// </summary>
        public Advice[] advice { get; set; }
    }

    /// <summary>
    /// The action structure for a SharePhoto action.
    /// </summary>
    public class ActionStructureSharePhoto
    {
        /// <summary>
        /// The only job of this constructor is to make sure platforms starts out non-null.
        /// </summary>
        public ActionStructureSharePhoto()
        {
            // Platforms start as an empty list so callers can Add without a null check. A JSON
            // payload carrying an explicit null can still set the property to null.
            platforms = new List<ActionStructureSharePlatform>();
        }

        /// <summary>
        /// A list of platforms where the user might share the link.
        /// </summary>
        public List<ActionStructureSharePlatform> platforms { get; set; }

        /// <summary>
        /// The action prompt to relate to the user if they're not very familiar with the content.
        /// </summary>
        public string prompt { get; set; }

        /// <summary>
        /// The original prompt before Boost translation.
        /// </summary>
        public string original_prompt { get; set; }

        /// <summary>
        /// Hashtags to display as suggestions when sharing on social media
        /// </summary>
        public string hashtags { get; set; }

        /// <summary>
        /// If the app can provide a button to specify the shared content is authentic, and occurred on the date shown.
        /// </summary>
        public bool authentic_content { get; set; }

        /// <summary>
        /// The answer id for this action.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// An arbitrary external identifier.
        /// </summary>
        public string external_identifier { get; set; }

        //Monadic Benchmark Settings
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// Property names use snake_case because they are serialized as they stand. Renaming any of
        /// them changes the JSON key that is sent and read.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public string prompt_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string metric_value_primary { get; set; }
        public string metric_value_secondary { get; set; }
        //end monadic benchmark

        /// <summary>
        /// True when this action is pipeable as input to another action.
        /// </summary>
        public bool is_pipeable_source { get; set; }

        /// <summary>
        /// List of incoming pipes for this action
        /// </summary>
        public Piping.IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Configuration for the action's incoming pipes
        /// </summary>
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Additional advice for the LLM used by Norrotec AI.
        /// </summary>
        public Advice[] advice { get; set; }
    }

    /// <summary>
    /// Defines a platform where a user might share content
    /// </summary>
    public class ActionStructureSharePlatform
    {
        /// <summary>
        /// The platform where the user might share content.
        /// 
        /// Additional platforms may be added as new social media platforms became popular.
        /// </summary>
        public SharePlatform platform { get; set; }

        /// <summary>
        /// Whether the user is allowed to share on this platform.
        /// </summary>
        public bool enabled { get; set; }

        /// <summary>
        /// The ID of the answer that defines this platform.
        /// </summary>
        public Guid answer_id { get; set; }
    }

    /// <summary>
    /// The action structure for a ShareText action.
    /// </summary>
    public class ActionStructureShareText
    {
        /// <summary>
        /// The only job of this constructor is to make sure platforms starts out non-null.
        /// </summary>
        public ActionStructureShareText()
        {
            // Platforms start as an empty list so callers can Add without a null check. A JSON
            // payload carrying an explicit null can still set the property to null.
            platforms = new List<ActionStructureSharePlatform>();
        }

        /// <summary>
        /// A list of platforms where the user might share the link.
        /// </summary>
        public List<ActionStructureSharePlatform> platforms { get; set; }

        /// <summary>
        /// The action prompt to relate to the user if they're not very familiar with the content. 
        /// </summary>
        public string prompt { get; set; }

        /// <summary>
        /// The original prompt before Boost translation.
        /// </summary>
        public string original_prompt { get; set; }

        /// <summary>
        /// Hashtags to display as suggestions when sharing on social media
        /// </summary>
        public string hashtags { get; set; }

        /// <summary>
        /// The placeholder for the textfield.
        /// </summary>
        public string placeholder { get; set; }

        /// <summary>
        /// The maximum number of characters for the textbox.
        /// </summary>
        public int max_characters { get; set; }

        /// <summary>
        /// The minimum number of characters to accept from the user.
        /// </summary>
        public int min_characters { get; set; }

        /// <summary>
        /// The answer id for the share action.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// An arbitrary external identifier.
        /// </summary>
        public string external_identifier { get; set; }

        //Monadic Benchmark Settings
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// Property names use snake_case because they are serialized as they stand. Renaming any of
        /// them changes the JSON key that is sent and read.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public string prompt_instructions { get; set; }
        public string placeholder_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string metric_value_primary { get; set; }
        public string metric_value_secondary { get; set; }
        //end monadic benchmark

        /// <summary>
        /// True when this action is pipeable as input to another action.
        /// </summary>
        public bool is_pipeable_source { get; set; }

        /// <summary>
        /// List of incoming pipes for this action
        /// </summary>
        public Piping.IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Configuration for the action's incoming pipes
        /// </summary>
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Additional advice for the LLM used by Norrotec AI.
        /// </summary>
        public Advice[] advice { get; set; }
    }

    /// <summary>
    /// The action structure for a NorrotecPro action.
    /// </summary>
    public class ActionStructureNorrotecPro
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionStructureNorrotecPro()
        {
            // Both threshold lists start empty so callers can Add without a null check. The
            // array-typed members, piping, piping_settings and advice, get no such initialization
            // and stay null until assigned.
            recommend_options = new List<ActionStructureNorrotecProOption>();
            // Rating thresholds are kept in a separate list from recommend thresholds, so an
            // answer_id belongs to exactly one of the two lists.
            rate_options = new List<ActionStructureNorrotecProOption>();
        }

        /// <summary>
        /// The title of the action prompt.
        /// </summary>
        public string headline { get; set; }

        /// <summary>
        /// The original headline before Boost translation.
        /// </summary>
        public string original_headline { get; set; }

        /// <summary>
        /// The action prompt
        /// </summary>
        public string instruction { get; set; }

        /// <summary>
        /// Optional custom text for the recommend buttons
        /// </summary>
        public string custom_recommend_text { get; set; }

        /// <summary>
        /// Optional custom text for the rating buttons
        /// </summary>
        public string custom_rating_text { get; set; }

        /// <summary>
        /// The placeholder text to display on the open ended textbox.
        /// </summary>
        public string placeholder { get; set; }

        /// <summary>
        /// The maximum number of characters of a response.
        /// </summary>
        public int max_characters { get; set; }

        /// <summary>
        /// The minimum number of characters of a response.
        /// </summary>
        public int min_characters { get; set; }

        /// <summary>
        /// The ID of the NorrotecPro answer option.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// If the action allows ratings.
        /// </summary>
        public bool rating_enabled { get; set; }

        /// <summary>
        /// If the action allows to recommend (NPS)
        /// </summary>
        public bool recommend_enabled { get; set; }

        /// <summary>
        /// If the action allows to include a photo.
        /// </summary>
        public bool photo_enabled { get; set; }

        /// <summary>
        /// If the shared photo must be original in time/location, the app should allow only take new photos. 
        /// </summary>
        public bool verify_original { get; set; }

        /// <summary>
        /// An arbitrary external identifier.
        /// </summary>
        public string external_identifier { get; set; }

        /// <summary>
        /// Question Options 
        /// </summary>
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// These settings follow benchmark_enabled and use the same serialized snake_case names as
        /// the benchmark blocks in the other action structures. Renaming any of them changes the
        /// JSON key.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        /// <summary>
        /// NorrotecPro has two prompt texts, headline and instruction, so it carries separate
        /// instructions for each one instead of a single question_instructions.
        /// </summary>
        public string headline_instructions { get; set; }
        public string instruction_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string metric_value_primary { get; set; }
        public string metric_value_secondary { get; set; }

        /// <summary>
        /// A collection of options defining recommendation thresholds.
        /// </summary>
        public List<ActionStructureNorrotecProOption> recommend_options { get; set; }

        /// <summary>
        /// A collection of options defining rating thresholds.
        /// </summary>
        public List<ActionStructureNorrotecProOption> rate_options { get; set; }

        /// <summary>
        /// True when this action is pipeable as input to another action.
        /// </summary>
        public bool is_pipeable_source { get; set; }

        /// <summary>
        /// List of incoming pipes for this action
        /// </summary>
        public Piping.IncomingPipe[] piping { get; set; }

        /// <summary>
        /// Configuration for the action's incoming pipes
        /// </summary>
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }

        /// <summary>
        /// Extra instructions for the LLM operated by Norrotec AI.
        /// </summary>
        public Advice[] advice { get; set; }
    }

    /// <summary>
    /// A single option defining a recommendation or ratings threshold
    /// </summary>
    public class ActionStructureNorrotecProOption
    {
        /// <summary>
        /// The ID of this answer.
        /// </summary>
        public Guid answer_id { get; set; }

        /// <summary>
        /// The value of the recommendation or rating
        /// </summary>
        public string answer_text { get; set; }

        /// <summary>
        /// The lookup code for the answer.
        /// Codes are used to simplify translation support.
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// The lowest value of the recommendation or rating that matches this answer.
        /// </summary>
        public int rating { get; set; }

        /// <summary>
        /// An arbitrary external identifier.
        /// </summary>
        public string external_identifier { get; set; }
    }

    /// <summary>
    /// The TURF-specific settings.
    /// </summary>
    /// <remarks>
    /// A TURF action is identical to a regular multiple choice action in almost all ways, where results are analyzed with the Total Unduplicated Reach and Frequency framework.
    /// 
    /// max_choices - Represents K from the Total Unduplicated Reach and Frequency framework. 
    /// </remarks>
    public class ActionStructureTurf
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ActionStructureTurf()
        {
            // The options list starts empty so callers can Add without a null check. The array
            // members below it are left null.
            options = new List<ActionStructureTurfOption>();
        }

        /// <summary>
        /// True when this question can be piped as a hint to another one.
        /// </summary>
        public bool is_pipeable_source { get; set; } = true;

        /// <summary>
        /// Unlike the multiple choice structure, TURF has no "other" choice and no expected
        /// answers; only a "none" choice is available.
        /// </summary>
        public string question { get; set; }
        public string original_question { get; set; }
        public List<ActionStructureTurfOption> options { get; set; }
        public Advice[] advice { get; set; }
        public Piping.IncomingPipe[] piping { get; set; }
        public Piping.IncomingPipeSettings[] piping_settings { get; set; }
        /// <summary>
        /// Per the class remarks, max_choices is K in the Total Unduplicated Reach and Frequency
        /// analysis, so changing it changes the size of the combinations being analyzed.
        /// </summary>
        public int max_choices { get; set; }
        public int min_choices { get; set; }
        /// <summary>
        /// When this is true, the prompt in none_prompt is used, along with the none metric values
        /// further down.
        /// </summary>
        public bool include_none { get; set; }
        public string none_prompt { get; set; }
        public bool randomize { get; set; }
        /// <summary>
        /// An arbitrary external ID associated with this action.
        /// </summary>

        public string external_identifier { get; set; }

        //Monadic Benchmark Settings
        public bool benchmark_enabled { get; set; }
        /// <summary>
        /// Property names use snake_case because they are serialized as they stand. Renaming any of
        /// them changes the JSON key that is sent and read.
        /// </summary>
        public bool instructions_enabled { get; set; }
        public bool template_media_required { get; set; }
        public string template_media_instructions { get; set; }
        public string question_instructions { get; set; }
        public Guid? template_metric_id_primary { get; set; }
        public Guid? template_metric_id_secondary { get; set; }
        public string none_metric_value_primary { get; set; }
        public string none_metric_value_secondary { get; set; }
        //end monadic benchmark

        public bool option_instructions_enabled { get; set; }
    }

    /// <summary>
    /// An option for a TURF action.
    /// </summary>
    public class ActionStructureTurfOption : IActionStructureOption, IPipeableActionStructureOption
    {
        /// <summary>
        /// This ID is how piping and results refer to the option, so it must be unique within the
        /// options list.
        /// </summary>
        public Guid answer_id { get; set; }
        public string answer_text { get; set; }
        public int priority { get; set; }
        /// <summary>
        /// This flag marks the "none" choice and pairs with include_none on the parent action.
        /// </summary>
        public bool is_none { get; set; }
        /// <summary>
        /// An arbitrary external ID associated with this answer option.
        /// </summary>
        public string external_identifier { get; set; }

        /// <summary>
        /// An arbitrary value of the metric, ex: type of metric
        /// </summary>
        public string metric_value_primary { get; set; }
        /// <summary>
        /// An arbitrary value of the metric, ex: rank
        /// </summary>
        public string metric_value_secondary { get; set; }

        /// <summary>
        /// Whether this answer option should be piped from another action or not.
        /// </summary>
        public bool is_piped { get; set; }

        /// <summary>
        /// The ID of the mission that contains the piping action. Only used when is_piped is true.
        /// </summary>
        public Guid? piped_mission_id { get; set; }

        /// <summary>
        /// The ID of the piping action. Only used when is_piped is true.
        /// </summary>
        public Guid? piped_action_id { get; set; }

        /// <summary>
        /// The kind of pipe, based upon piped action type.
        /// </summary>
        public PipeKind? piped_answer_kind { get; set; }

        /// <summary>
        /// The answer to pipe in, depending on the piped action type
        ///  - For AnswerMultipleChoice piped actions, this is the answer ID.
        ///  - For MonadicMultipleChoice piped actions, this is the monadic metric applicability ID.
        ///  - For OpenEnded piped actions, this is the open ended answer ID.
        ///  - For OpenEndedVideo piped actions, this is the open ended video answer ID.
        ///  - For SharedLink piped actions, this is the link share answer ID.
        ///  - For SharedPhoto piped actions, this is the photo share answer ID.
        ///  - For NorrotecPro piped actions, this is the NorrotecPro answer ID.
        ///  - For Maxdiff piped actions, this is the best/worst option answer ID.
        /// </summary>
        public Guid? piped_answer_id { get; set; }

        /// <summary>
        /// If true, use the answer provided by the user as the answer to the piping action.
        /// </summary>
        public bool piped_answer_is_user_provided { get; set; }

        /// <summary>
        /// If true, the option should only be piped when the piped action has been selected.
        /// 
        /// This is set based on the parent option configuration.
        /// </summary>
        public bool piped_answer_on_selection_only { get; set; }

        /// <summary>
        /// Whether this option is piped from BoostPiping.CopyOthers
        /// </summary>
        public bool piped_is_other { get; set; }

        /// <summary>
        /// Whether this option is piped from BoostPiping.CopyNone
        /// </summary>
        public bool piped_is_none { get; set; }

        /// <summary>
        /// Answer option instructions for ASA
        /// </summary>
        public string answer_text_instructions { get; set; }

        /// <summary>
        /// The alt text string for an asset, if any.
        /// </summary>
        public string asset_alt_text { get; set; }

        /// <summary>
        /// When set, this text is shown in the UI in place of answer_text, while answer_text
        /// remains the stored label.
        /// </summary>
        public string ui_text { get; set; }
    }

    /// <summary>
    /// Base class for action structure
    /// </summary>
    public class ActionBase : SDKModel
    {
        /// <summary>
        /// Stats for use by the publishing app.
        /// </summary>
        public Dictionary<string, object> stats { get; set; }

        /// <summary>
        /// A string to associate an action with a row in the source dataset.
        /// </summary>
        /// <remarks>
        /// This is useful when you need to associated an action's resulting data with a localized or translated value.
        /// </remarks>
        public string correlation_data { get; set; }
        
        /// <summary>
        /// The ISO language code the action structure was translated to, if any.
        /// </summary>
        public string applied_translation_locale { get; set; }
    }
}
