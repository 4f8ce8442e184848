/*
 * Records a brand and mission pairing with a string reason, where GetFieldType types the four
 * stored columns (other names go to SDKModel) and GetSortField passes those same four names
 * through unchanged.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandMissionCompatInfo : SDKModel
    {
        public BrandMissionCompatInfo()
        {
        }

        public virtual System.Guid brand_mission_compat_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.Guid mission_id { get; set; }

        public virtual System.String compat_reason { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_mission_compat_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "mission_id":
                    return FieldType.GUID;
                case "compat_reason":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// compat_reason is returned as is, with no ".sort" or ".keyword" suffix, unlike text
        /// fields in several other models. Undotted unknown names and null give an empty string;
        /// dotted names are passed through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "brand_mission_compat_id": return name;
                case "brand_id": return name;
                case "mission_id": return name;
                case "compat_reason": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
