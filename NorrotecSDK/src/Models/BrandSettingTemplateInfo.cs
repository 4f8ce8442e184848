/*
 * Holds a setting template for a BrandSettingArea: a key plus a default value, display name and
 * description. GetFieldType types its six stored columns, area as INT, and defers other names to
 * SDKModel. GetSortField redirects only key to its ".sort" sub-field.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandSettingTemplateInfo : SDKModel
    {
        public BrandSettingTemplateInfo()
        {
        }

        /// <summary>
        /// Unlike BrandSettingInfo, no id here links a template to a brand or a slot.
        /// </summary>
        public virtual System.Guid brand_setting_template_id { get; set; }

        public virtual BrandSettingArea area { get; set; }

        public virtual System.String key { get; set; }

        public virtual System.String default_value { get; set; }

        public virtual System.String default_display_name { get; set; }

        public virtual System.String default_description { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_setting_template_id":
                    return FieldType.GUID;
                case "area":
                    return FieldType.INT;
                case "key":
                    return FieldType.STRING;
                case "default_value":
                    return FieldType.STRING;
                case "default_display_name":
                    return FieldType.STRING;
                case "default_description":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Example: "key" gives "key.sort", "default_value" and "area" come back unchanged, and
        /// "patch_utc" or null gives an empty string; already dotted names, such as "key.sort", are
        /// returned as given.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "key": return name + ".sort";
                case "brand_setting_template_id": return name;
                case "area": return name;
                case "key.sort": return name;
                case "default_value": return name;
                case "default_display_name": return name;
                case "default_description": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
