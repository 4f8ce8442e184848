using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of supported Cint Demand questions that can be used in Cint Demand missions
    /// </summary>
    public class CintDemQuestionInfo : SDKModel
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemQuestionInfo()
        {
        }

        /// <summary>
        /// Supported Cint Demand question PK
        /// </summary>
        public virtual System.Guid cint_dem_question_id { get; set; }
        /// <summary>
        /// account_id of the creator of the question
        /// </summary>
        public virtual System.Int32 cint_account_id { get; set; }
        /// <summary>
        /// The id of the question in Cint's system
        /// </summary>
        public virtual System.Int32 cint_indentifier { get; set; }
        /// <summary>
        /// The id of the category of this question as represented on the Cint Project Builder interface. This is a Foreign Key to cint_dem_question_category.cint_identifier
        /// </summary>
        public virtual System.Int32 cint_category_id { get; set; }
        /// <summary>
        /// Lists the response types possible for the question. Possible values are closed_group, open_one_line, open_multi_line, decimal_number, whole_number
        /// </summary>
        public virtual System.String response_type { get; set; }
        /// <summary>
        /// Scope of the question's availability possible values are global,shared,private
        /// </summary>
        public virtual System.String scope { get; set; }
        /// <summary>
        /// Shortname/Code of the question
        /// </summary>
        public virtual System.String name { get; set; }
        /// <summary>
        /// English translation of the question being asked
        /// </summary>
        public virtual System.String text { get; set; }
        /// <summary>
        /// Stores raw answers. May contain either answer or precode and names based on the 'response_type'
        /// </summary>
        [JsonIgnore]
        public virtual System.String answers_json { get; set; }
        /// <summary>
        /// Structured answers grouped by locale, set beside the JsonIgnore raw answers_json column
        /// so only this form is serialized.
        /// </summary>
        public CintDemandAnswers cint_demand_answers { get; set; }
        /// <summary>
        /// The two timestamps are neither typed below nor sortable.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }
        /// <summary>
        /// answers_json is typed STRING here although it is excluded from JSON output.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "cint_dem_question_id": return FieldType.GUID;
                case "cint_account_id": return FieldType.INT;
                case "cint_indentifier": return FieldType.INT;
                case "cint_category_id": return FieldType.INT;
                case "response_type": return FieldType.STRING;
                case "scope": return FieldType.STRING;
                case "name": return FieldType.STRING;
                case "text": return FieldType.STRING;
                case "answers_json": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// The four text fields sort on ".sort" keys; ids, answers_json and cint_demand_answers
        /// pass through unchanged.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "response_type":
                case "scope":
                case "name":
                case "text":
                    return name + ".sort";
                case "cint_dem_question_id":
                case "cint_account_id":
                case "cint_indentifier":
                case "cint_category_id":
                case "response_type.sort":
                case "scope.sort":
                case "name.sort":
                case "text.sort":
                case "answers_json":
                case "cint_demand_answers":
                    return name;
                default:
                    // Unlisted names without a dot give an empty string; null also gives an empty
                    // string.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }
    } //public class CintDemQuestionInfo : SDKModel
} // namespace Norrotec.SDK.Models
