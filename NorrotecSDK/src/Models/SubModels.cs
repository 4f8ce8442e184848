/*
 * Declares the contracts that action structures and their answer options implement to take part in
 * shared processing: asset checks, analytics, auto-assignment, piping, targeting and translation.
 * Option interfaces layer on each other: IActionStructureOption inherits
 * IPipeableActionStructureOption, so an option returned by IMultipleOptionStructure.GetOptions
 * carries both its own answer fields and its piping settings. Targeting uses ITarget for one group
 * of query filters, and ITargetGroup<T> bundles an array of such targets.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// The implementing structure decides, per asset type and purpose pair, whether an uploaded
    /// response asset is acceptable, answering with a plain bool.
    /// </summary>
    public interface IAcceptAssetUploadActionStructure
    {
        bool IsValidActionResponseAsset(AssetType assetType, AssetPurpose assetPurpose);
    }

    public interface IActionPrototypeDerivationStructure
    {
        string action_prototype_action_text { get; set; }
        string action_prototype_action_helper_text { get; set; }
    }

    public interface IActionStructureImageOption
    {
        Guid answer_id { get; set; }

        string answer_text { get; set; }

        string asset_alt_text { get; set; } 

        AssetData asset { get; set; }

        UploadedFile asset_upload { get; set; }

        Guid? asset_id { get; set; } // not yet created
    }

    /// <summary>
    /// Inheriting the piping contract means any option exposed through GetOptions can be inspected
    /// for piping without a separate cast.
    /// </summary>
    public interface IActionStructureOption : IPipeableActionStructureOption
    {
        Guid answer_id { get; set; }
        string answer_text { get; set; }
        int priority { get; set; }
        string answer_text_instructions { get; set; } // Only for externally provided tasks
    }

    public interface IAnalyticsActionStructure
    {
        void FillAnalytics(Dictionary<string, object> settings);
    }

    public interface IAnonymizable
    {
        int anonymize_after_hours { get; set; }
    }

    public interface IAutomaticAutoAssignActionStructure
    {
        /// <summary>
        /// The result keys lists of targets by Guid, built from the given Action rather than from
        /// stored fields.
        /// </summary>
        Dictionary<Guid, List<ITarget>> GetTargets(Action action);
    }

    public interface IAutoAssignActionStructure
    {
        int max_choices { get; set; }
        int min_choices { get; set; }
        Guid? source_metric_id { get; set; }
        /// <summary>
        /// Assignment is fully qualified from the AutoAssign namespace.
        /// </summary>
        List<Norrotec.SDK.Models.AutoAssign.Assignment> GetAssignments();
    }

    public interface IChainedActionStructure
    {
        int chained_action_count { get; set; }
        int chained_action_index { get; set; }
    }

    public interface IExpectedAnswerOption
    {
        bool is_expected { get; set; }
    }

    public interface IImageAnswerActionStructure
    {
        bool image_answers { get; set; }
        List<IActionStructureImageOption> GetImageOptions(); // implementing classes can go through their options and find the ones that are images
    }

    public interface IItemID // used for Actions that break into multiple rows
    {
        long item_id { get; set; }
    }

    public interface IMonadicVariantConfig {
        Guid monadic_variant_id { get; set; }
        string monadic_variant_name { get; set; }
        string question { get; set; }
        UploadedFile preroll_upload { get; set; }
        AssetData preroll { get; set; }
        PreRollKind preroll_kind { get; set; }
        Guid? asset_id_preroll { get; set; } // not yet created
        string preroll_body { get; set; }
    }

    public interface IMultipleOptionStructure
    {
        List<IActionStructureOption> GetOptions();
        /// <summary>
        /// ShuffleOptions returns nothing, so whatever it reorders lives on the implementing
        /// object, not in a returned list.
        /// </summary>
        void ShuffleOptions();
    }

    public interface IPipeableActionStructureOption
    {
        bool is_piped { get; set; }
        Guid? piped_mission_id { get; set; }
        Guid? piped_action_id { get; set; }
        /// <summary>
        /// Nullable, so an option can leave the piped answer kind unset; when set it selects either
        /// the selected or the non-selected responses.
        /// </summary>
        Piping.PipeKind? piped_answer_kind { get; set; }
        Guid? piped_answer_id { get; set; }
        bool piped_answer_is_user_provided { get; set; } // if true, whatever answer the user gives here will be "piped" over. Used for piping user-provided placeholders.
        bool piped_answer_on_selection_only { get; set; }
        bool piped_is_other { get; set; }
        bool piped_is_none { get; set; }
    }

    public interface IRequiredLegalActionStructure
    {
        Guid required_legal_id { get; set; }

        Legal required_legal { get; set; }
    }

    public interface ITarget
    {
        Guid? group_id { get; set; }
        bool group_is_or { get; set; }
        string group_name { get; set; }
        
        QueryFilterEntryAnswer[] query_filters { get; set; }
        /// <summary>
        /// This flag governs how query_filters combine, separate from group_is_or, which belongs to
        /// the group.
        /// </summary>
        bool query_filters_is_or { get; set; }
    }

    /// <summary>
    /// The constraint guarantees every element of targets exposes the ITarget group and filter
    /// members.
    /// </summary>
    public interface ITargetGroup<T> where T : ITarget
    {
        T[] targets { get; set; }
    }

    public interface ITranslatableStructure
    {
        /// <summary>
        /// Both members use string-to-string maps, so the defaults extracted here have the same
        /// shape ApplyTranslations takes.
        /// </summary>
        void ApplyTranslations(Dictionary<string, string> translations);

        Dictionary<string, string> ExtractDefaultTranslations();
    }
}
