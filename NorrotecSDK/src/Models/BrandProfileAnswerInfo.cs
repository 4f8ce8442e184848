/*
 * Stores one answer keyed to a question, a question setting, a user_id and a brand, with a stamp
 * time, an optional stale time, a display form and a value form of the response, and an optional
 * mission. GetFieldType maps each of the ten stored columns to a FieldType and hands any other
 * name to SDKModel. GetSortField returns each of the same ten names unchanged.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandProfileAnswerInfo : SDKModel
    {
        public BrandProfileAnswerInfo()
        {
        }

        public virtual System.Guid brand_profile_answer_id { get; set; }

        public virtual System.Guid brand_profile_question_setting_id { get; set; }

        public virtual System.Guid brand_profile_question_id { get; set; }

        public virtual System.Guid user_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        /// <summary>
        /// stamp_utc is non-nullable, so an answer built without it holds DateTime.MinValue;
        /// stale_utc and mission_id are nullable and may be absent.
        /// </summary>
        public virtual DateTime stamp_utc { get; set; }

        public virtual DateTime? stale_utc { get; set; }

        public virtual System.String response_display { get; set; }

        public virtual System.String response_value { get; set; }

        public virtual System.Guid? mission_id { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_profile_answer_id":
                    return FieldType.GUID;
                case "brand_profile_question_setting_id":
                    return FieldType.GUID;
                case "brand_profile_question_id":
                    return FieldType.GUID;
                case "user_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "stamp_utc":
                    return FieldType.DATETIME;
                case "stale_utc":
                    return FieldType.DATETIME;
                case "response_display":
                    return FieldType.STRING;
                case "response_value":
                    return FieldType.STRING;
                case "mission_id":
                    return FieldType.GUID;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// None of these names gets a suffix, so response_display and response_value sort on the
        /// raw field. Example: "stale_utc" returns "stale_utc", "patch_utc" returns an empty
        /// string, and "response_value.sort" is returned unchanged by the dotted default.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "brand_profile_answer_id": return name;
                case "brand_profile_question_setting_id": return name;
                case "brand_profile_question_id": return name;
                case "user_id": return name;
                case "brand_id": return name;
                case "stamp_utc": return name;
                case "stale_utc": return name;
                case "response_display": return name;
                case "response_value": return name;
                case "mission_id": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
