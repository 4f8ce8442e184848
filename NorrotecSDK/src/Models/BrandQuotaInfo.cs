/*
 * Links a brand to a quota with a disabled flag, carrying quota and brand names, a description and
 * a QuotaAccessKind alongside. GetFieldType types only the four stored columns and defers the rest
 * to SDKModel. GetSortField covers those columns and the extra fields as well.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandQuotaInfo : SDKModel
    {
        public BrandQuotaInfo()
        {
        }

        public virtual System.Guid brand_quota_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.Guid quota_id { get; set; }

        public virtual System.Boolean disabled { get; set; }

        /// <summary>
        /// quota_name, quota_access_kind, brand_name and quota_description have no GetFieldType
        /// case, so their type comes from the base lookup.
        /// </summary>
        public System.String quota_name { get; set; }

        public QuotaAccessKind quota_access_kind { get; set; }

        public System.String brand_name { get; set; }
        public System.String quota_description { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_quota_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "quota_id":
                    return FieldType.GUID;
                case "disabled":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// quota_name and brand_name sort on ".sort" sub-fields, so "brand_name" returns
        /// "brand_name.sort"; quota_description and the enum come back unchanged. Undotted unknown
        /// names and null give an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "quota_name": return name + ".sort";
                case "brand_name": return name + ".sort";
                case "brand_quota_id": return name;
                case "brand_id": return name;
                case "quota_id": return name;
                case "disabled": return name;
                case "quota_name.sort": return name;
                case "brand_name.sort": return name;
                case "quota_access_kind": return name;
                case "quota_description": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
