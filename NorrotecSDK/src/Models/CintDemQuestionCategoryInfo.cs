using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of Cint question categories
    /// </summary>
    public class CintDemQuestionCategoryInfo : SDKModel
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemQuestionCategoryInfo()
        {
        }

        /// <summary>
        /// The primary key of the cint_dem_question_category table
        /// </summary>
        public virtual System.Guid cint_dem_question_category_id { get; set; }
        /// <summary>
        /// The id of the Question Category in Cint's system
        /// </summary>
        public virtual int cint_indentifier { get; set; }
        /// <summary>
        /// The 4 character (alpha numeric) value or category being used by Cint for aggregation
        /// </summary>
        public virtual System.String question_category_code { get; set; }
        /// <summary>
        /// The human readable name of this Question category. Will Always be English
        /// </summary>
        public virtual System.String question_category_name { get; set; }

        /// <summary>
        /// These timestamps are neither typed below nor sortable.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }
        /// <summary>
        /// Both text columns are typed STRING for filtering.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "cint_dem_question_category_id": return FieldType.GUID;
                case "cint_indentifier": return FieldType.INT;
                case "question_category_code": return FieldType.STRING;
                case "question_category_name": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Both code and name sort through their ".sort" keys.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "question_category_code":
                case "question_category_name":
                    return name + ".sort";
                case "cint_dem_question_category_id":
                case "cint_indentifier":
                case "question_category_code.sort":
                case "question_category_name.sort":
                    return name;
                default:
                    // Unlisted names without a dot give an empty string; dotted names pass
                    // through.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }
    } //public class CintDemQuestionCategoryInfo : SDKModel
} // namespace Norrotec.SDK.Models
