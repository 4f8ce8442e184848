/*
 * Defines a brand profile question with its ActionKind, a refresh interval and count, an external
 * reference and a hidden flag, along with an Action object and a StepTarget array. Two string
 * columns are kept out of JSON while the object forms are serialized. GetFieldType and
 * GetSortField map property names to field types and sort fields in the same way as the other
 * models.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfileQuestionInfo : SDKModel
    {
        public BrandProfileQuestionInfo()
        {
        }

        public virtual System.Guid brand_profile_question_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual ActionKind action_kind { get; set; }

        public virtual RefreshInterval refresh_interval { get; set; }

        public virtual System.Int32 refresh_interval_count { get; set; }

        public virtual System.String external_system { get; set; }

        public virtual System.String external_identifier { get; set; }

        /// <summary>
        /// [JsonIgnore] makes Newtonsoft.Json skip action_json and targets_json both when writing
        /// and reading, so they never appear in this object's JSON even though GetFieldType reports
        /// them as STRING columns.
        /// </summary>
        [JsonIgnore]
        public virtual System.String action_json { get; set; }

        [JsonIgnore]
        public virtual System.String targets_json { get; set; }

        public virtual System.Boolean is_hidden { get; set; }

        /// <summary>
        /// action and step_targets have no case in GetFieldType and fall to the base lookup, but
        /// unlike the JSON strings they are serialized.
        /// </summary>
        public Action action { get; set; }

        public StepTarget[] step_targets { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_profile_question_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "action_kind":
                    return FieldType.INT;
                case "refresh_interval":
                    return FieldType.INT;
                case "refresh_interval_count":
                    return FieldType.INT;
                case "external_system":
                    return FieldType.STRING;
                case "external_identifier":
                    return FieldType.STRING;
                case "action_json":
                    return FieldType.STRING;
                case "targets_json":
                    return FieldType.STRING;
                case "is_hidden":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Every listed name is returned unchanged, including the object-valued action and
        /// step_targets and the ignored JSON strings. Unlisted undotted names such as "patch_utc",
        /// and null, give an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "brand_profile_question_id": return name;
                case "brand_id": return name;
                case "action_kind": return name;
                case "action_json": return name;
                case "refresh_interval": return name;
                case "refresh_interval_count": return name;
                case "external_system": return name;
                case "external_identifier": return name;
                case "targets_json": return name;
                case "step_targets": return name;
                case "is_hidden": return name;
                case "action": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
