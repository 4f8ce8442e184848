/*
 * Holds one key/value setting in a BrandSettingArea, attached to a setting slot by
 * brand_setting_slot_id, with display text. GetFieldType types its seven stored columns, reporting
 * area as INT, and defers other names to SDKModel. GetSortField maps names to sort fields.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandSettingInfo : SDKModel
    {
        public BrandSettingInfo()
        {
        }

        public virtual System.Guid brand_setting_id { get; set; }

        public virtual System.Guid brand_setting_slot_id { get; set; }

        public virtual BrandSettingArea area { get; set; }

        public virtual System.String key { get; set; }

        public virtual System.String value { get; set; }

        public virtual System.String display_name { get; set; }

        public virtual System.String description { get; set; }

        /// <summary>
        /// The sync timestamps appear in neither lookup, so GetSortField returns an empty string
        /// for them.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_setting_id":
                    return FieldType.GUID;
                case "brand_setting_slot_id":
                    return FieldType.GUID;
                case "area":
                    return FieldType.INT;
                case "key":
                    return FieldType.STRING;
                case "value":
                    return FieldType.STRING;
                case "display_name":
                    return FieldType.STRING;
                case "description":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Only key is redirected, so "key" gives "key.sort" while value, display_name and
        /// description sort on their plain names. Other undotted names and null return an empty
        /// string; dotted names such as "value.raw" are returned as is.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "key": return name + ".sort";
                case "brand_setting_id": return name;
                case "brand_setting_slot_id": return name;
                case "area": return name;
                case "key.sort": return name;
                case "value": return name;
                case "display_name": return name;
                case "description": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
