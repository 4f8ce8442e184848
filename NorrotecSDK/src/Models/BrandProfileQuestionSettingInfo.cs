/*
 * Holds a keyed, displayable setting attached to a profile question and a brand, tagged with an
 * ActionKind. GetFieldType types the seven stored columns and defers other names to SDKModel.
 * GetSortField returns the same seven names unchanged.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfileQuestionSettingInfo : SDKModel
    {
        public BrandProfileQuestionSettingInfo()
        {
        }

        public virtual System.Guid brand_profile_question_setting_id { get; set; }

        public virtual System.Guid brand_profile_question_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual ActionKind action_kind { get; set; }

        public virtual System.String key { get; set; }

        /// <summary>
        /// value is marked obsolete with a message pointing to UpdateValue() and GetValue(); it is
        /// still typed as STRING and sortable below, so lookups by "value" keep working.
        /// </summary>
        [Obsolete("Use UpdateValue() or GetValue()")]
        public virtual System.String value { get; set; }

        public virtual System.String display_name { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_profile_question_setting_id":
                    return FieldType.GUID;
                case "brand_profile_question_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "action_kind":
                    return FieldType.INT;
                case "key":
                    return FieldType.STRING;
                case "value":
                    return FieldType.STRING;
                case "display_name":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Unlike BrandSettingInfo and BrandClusterSettingInfo, key is not redirected to "key.sort"
        /// here; it comes back as "key". Undotted unknown names and null yield an empty string, and
        /// dotted names pass through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "brand_profile_question_setting_id": return name;
                case "brand_profile_question_id": return name;
                case "brand_id": return name;
                case "action_kind": return name;
                case "key": return name;
                case "value": return name;
                case "display_name": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
