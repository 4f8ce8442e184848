/*
 * Links a brand to a brand property choice by id, carrying the choice name, choice value and
 * property name as plain strings. GetFieldType types only the three id columns, and everything
 * else goes to SDKModel. GetSortField accepts the ids and the three text fields unchanged.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandPropertyValueInfo : SDKModel
    {
        public BrandPropertyValueInfo()
        {
        }

        public virtual System.Guid brand_property_value_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.Guid brand_property_choice_id { get; set; }

        /// <summary>
        /// These three non-virtual strings have no GetFieldType case but are sortable by their
        /// plain names, with no suffix.
        /// </summary>
        public System.String choice_name { get; set; }

        public System.String choice_value { get; set; }

        public System.String property_name { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_property_value_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "brand_property_choice_id":
                    return FieldType.GUID;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Example: "choice_name" returns "choice_name", while "patch_utc" or null returns an empty
        /// string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "brand_property_value_id": return name;
                case "brand_id": return name;
                case "brand_property_choice_id": return name;
                case "choice_name": return name;
                case "choice_value": return name;
                case "property_name": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
