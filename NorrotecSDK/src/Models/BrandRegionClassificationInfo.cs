/*
 * Links a brand to a region classification with a disabled flag, carrying both names as plain
 * strings. GetFieldType types the four stored columns and defers the two names to SDKModel.
 * GetSortField sends the names to ".sort" sub-fields and returns the ids and the flag unchanged.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandRegionClassificationInfo : SDKModel
    {
        public BrandRegionClassificationInfo()
        {
        }

        public virtual System.Guid brand_region_classification_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.Guid region_classification_id { get; set; }

        public virtual System.Boolean disabled { get; set; }

        /// <summary>
        /// Neither name string is in GetFieldType, so both use the base lookup.
        /// </summary>
        public System.String region_classification_name { get; set; }

        public System.String brand_name { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_region_classification_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "region_classification_id":
                    return FieldType.GUID;
                case "disabled":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Example: "region_classification_name" gives "region_classification_name.sort" and
        /// "brand_name.sort" comes back as given; "sync_success_utc" and null give an empty string,
        /// while any other dotted name passes through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "region_classification_name": return name + ".sort";
                case "brand_name": return name + ".sort";
                case "brand_region_classification_id": return name;
                case "brand_id": return name;
                case "disabled": return name;
                case "region_classification_id": return name;
                case "region_classification_name.sort": return name;
                case "brand_name.sort": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
