/*
 * Names a settings slot belonging to a brand, where GetFieldType types its three stored columns
 * (other names go to SDKModel) and GetSortField sends name to "name.sort" and returns the ids
 * unchanged.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandSettingSlotInfo : SDKModel
    {
        public BrandSettingSlotInfo()
        {
        }

        public virtual System.Guid brand_setting_slot_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.String name { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_setting_slot_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "name":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// The switch has no default, so unmatched names drop to the checks after it: null or an
        /// undotted name such as "patch_utc" gives an empty string, and a dotted one is returned.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "name": return name + ".sort";
                case "brand_setting_slot_id": return name;
                case "brand_id": return name;
                case "name.sort": return name;
            }
            if (name == null || name.IndexOf('.') < 0) return "";
            return name;
        }
    }
}
