/*
 * Links a brand to an industry with a priority and a disabled flag. GetFieldType types the five
 * stored columns, priority as INT, and passes other names to SDKModel. GetSortField returns each
 * of those five names unchanged.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandIndustryInfo : SDKModel
    {
        public BrandIndustryInfo()
        {
        }

        public virtual System.Guid brand_industry_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.Guid industry_id { get; set; }

        public virtual System.Int32 priority { get; set; }

        public virtual System.Boolean disabled { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_industry_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "industry_id":
                    return FieldType.GUID;
                case "priority":
                    return FieldType.INT;
                case "disabled":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// No field here gets a suffix. Example: "priority" returns "priority", "patch_utc" returns
        /// an empty string because it has no case and no dot, null also returns an empty string,
        /// and "a.b" is returned unchanged.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "brand_industry_id": return name;
                case "brand_id": return name;
                case "industry_id": return name;
                case "priority": return name;
                case "disabled": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
