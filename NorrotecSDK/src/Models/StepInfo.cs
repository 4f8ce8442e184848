/*
 * Data model for a step record. It holds ids linking the step to a phase, a brand and an optional
 * parent step, plus a priority, a kind, its text, an optional wait time, targeting data in arrays
 * and summary flags. GetFieldType tells the SDKModel base which field type each column name has
 * and defers unknown names to the base. The static GetSortField screens requested sort names
 * against a fixed list. Both switches accept names ending in _json that have no matching property
 * on this class.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class StepInfo : SDKModel
    {
        public StepInfo()
            : base()
        { 
        }

        public virtual Guid step_id { get; set; }
        public virtual Guid phase_id { get; set; }
        public virtual Guid brand_id { get; set; }
        public virtual Int32 priority { get; set; }
        public virtual StepKind step_kind { get; set; }
        public virtual Boolean transparent { get; set; }
        public virtual String step_code { get; set; }
        public virtual System.Nullable<DateTime> step_wait_utc { get; set; }
        public virtual String step_title { get; set; }
        public virtual String step_body { get; set; }

        [Obsolete("Backwards Compat, all new filters should use targets")]
        public virtual Boolean previous_answer_is_or { get; set; }

        public virtual System.Nullable<Guid> parent_step_id { get; set; }

        public StepTarget[] step_targets { get; set; }

        [Obsolete("Backwards Compat, all new filters should use targets")]
        public QueryFilterEntryAnswer[] previous_answer_filters { get; set; }
        
        public Action first_action { get; set; }
        public Action[] pending_actions { get; set; }

        public LookupPair[] sampling_bundles { get; set; }
        public LookupPair[] sampling_bundle_items { get; set; }
        public LookupPair[] users { get; set; }

        /// <summary>
        /// These flags are plain settable properties; nothing in this class computes them from the
        /// arrays above.
        /// </summary>
        public bool has_bundle_filters { get; set; }
        public bool has_bundle_item_filters { get; set; }
        public bool has_answer_filters { get; set; }
        public bool has_step_targets { get; set; }
        public bool has_user_filters { get; set; }

        public bool has_action_prototyped_action { get; set; }
        public bool has_legal_consent { get; set; }
        public bool has_ai_generated { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "step_id": return FieldType.GUID;
                case "phase_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "priority": return FieldType.INT;
                // step_kind is reported as INT, so this lookup treats the StepKind enum by its
                // integer value.
                case "step_kind": return FieldType.INT;
                case "transparent": return FieldType.BOOL;
                case "step_code": return FieldType.STRING;
                case "step_wait_utc": return FieldType.DATETIME;
                case "step_title": return FieldType.STRING;
                case "step_body": return FieldType.STRING;
                case "previous_answer_is_or": return FieldType.BOOL;

                // None of these _json names is a property of this class; each is reported as a
                // string field.
                case "sampling_bundle_id_json": return FieldType.STRING;
                case "sampling_bundle_item_id_json": return FieldType.STRING;
                case "user_id_json": return FieldType.STRING;
                case "previous_answer_filters_json": return FieldType.STRING;
                case "step_targets_json": return FieldType.STRING;

                case "parent_step_id": return FieldType.GUID;
                // Names not listed go to the base class lookup, including sync_success_utc,
                // patch_utc, the array properties and the has_ flags.
                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Returns any listed name unchanged, and also any non-null name containing a dot, for
        /// example "phase.priority". Every other name, and null, yields an empty string. The list
        /// mixes column names, _json names, array properties and flags. sync_success_utc and
        /// patch_utc are not listed, so they map to "".
        /// </summary>
        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "step_id":
                case "phase_id":
                case "brand_id":
                case "priority":
                case "step_kind":
                case "step_code":
                case "step_body":
                case "transparent":
                case "step_wait_utc":
                case "step_title":
                case "previous_answer_is_or":
                case "pending_actions":
                case "sampling_bundle_id_json":
                case "sampling_bundle_item_id_json":
                case "user_id_json":
                case "previous_answer_filters_json":
                case "step_targets_json":
                case "parent_step_id":

                case "first_action":
                case "previous_answer_filters":
                case "has_action_prototyped_action":
                case "step_targets":
                case "has_legal_consent":
                case "has_ai_generated":

                case "sampling_bundles":
                case "sampling_bundle_items":
                case "has_bundle_item_filters":
                case "users":
                case "has_bundle_filters":
                case "has_answer_filters":
                case "has_step_targets":
                case "has_user_filters":
                    return name;
                default:
                    // The dot test runs only in the default branch, so a dotted name passes even
                    // though no case names it. A null name skips the test and returns "".
                    if (name != null)
                        if (name.IndexOf('.') >= 0)
                            return name;
                    return "";
            }
        }
    }
}
