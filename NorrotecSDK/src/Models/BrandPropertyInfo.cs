/*
 * Describes a brand property with a name, a group and a priority, inheriting the choices array
 * from BrandPropertyBase. GetFieldType types its four own columns, and since BrandPropertyBase
 * does not override it, other names, choices included, go to SDKModel. GetSortField maps names to
 * sort fields.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandPropertyInfo : BrandPropertyBase
    {
        public BrandPropertyInfo()
        {
        }

        public virtual System.Guid brand_property_id { get; set; }

        public virtual System.String property_name { get; set; }

        public virtual System.String group_name { get; set; }

        public virtual System.Int32 priority { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_property_id":
                    return FieldType.GUID;
                case "property_name":
                    return FieldType.STRING;
                case "group_name":
                    return FieldType.STRING;
                case "priority":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// The switch has no default; unmatched names fall out of it to the checks below, which
        /// give an empty string for null or undotted names and return dotted ones. "group_name"
        /// becomes "group_name.sort", while "choices" returns an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "property_name": return name + ".sort";
                case "group_name": return name + ".sort";
                case "brand_property_id": return name;
                case "property_name.sort": return name;
                case "group_name.sort": return name;
                case "priority": return name;
            }
            if (name == null || name.IndexOf('.') < 0) return "";
            return name;
        }
    }
}
