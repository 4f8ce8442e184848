using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Common fields for Brand to AgeClassification relationships.
    /// </summary>
    public class BrandAgeClassificationInfo : SDKModel
    {
        /// <summary>
        /// The unqiue identifier.
        /// </summary>
        public virtual System.Guid brand_age_classification_id { get; set; }

        /// <summary>
        /// The brand that the Age Classification is assigned to.
        /// </summary>
        public virtual System.Guid brand_id { get; set; }

        /// <summary>
        /// The Primary key of the AgeClassification.
        /// </summary>
        public virtual System.Guid age_classification_id { get; set; }

        /// <summary>
        /// The value reflecting if the classification should not be used.
        /// </summary>
        public virtual bool disabled { get; set; }

        /// <summary>
        /// The Name of the AgeClassification.
        /// </summary>
        public string age_classification_name { get; set; }

        /// <summary>
        /// The Name of the Brand the AgeClassification is assigned to.
        /// </summary>
        public string brand_name { get; set; }

        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }

        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        /// <summary>
        /// The name fields are not typed here, so filters on them rely on the base model.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_age_classification_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "age_classification_id": return FieldType.GUID;
                case "disabled": return FieldType.BOOL;
                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Ensures a sortstring has an accepted value.
        /// </summary>
        /// <param name="name">The propose sorting string.</param>
        /// <returns>The input value for accepted sortstrings or an empty string.</returns>
        public static string GetSortField(string name)
        {
            // Both name fields sort through their ".sort" subfield, for example "brand_name"
            // becomes "brand_name.sort"; a dotted path passes through unchanged, and null or any
            // other name becomes "".
            switch (name)
            {
                case "age_classification_name":
                case "brand_name":
                    return name + ".sort";
                case "brand_age_classification_id":
                case "brand_id":
                case "disabled":
                case "age_classification_id":
                case "age_classification_name.sort":
                case "brand_name.sort":
                    return name;
                default:
                    if (name != null && name.IndexOf('.') >= 0)  return name;
                    return "";
            }
        }
    }
}
