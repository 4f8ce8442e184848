/*
 * Holds one selectable choice of a brand property, with a name, a value, a priority and a default
 * flag. GetFieldType types its six stored columns and defers other names to SDKModel. GetSortField
 * sends both text fields to their ".sort" sub-field.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents a choice of a brand property
    /// </summary>
    public class BrandPropertyChoiceInfo : SDKModel
    {
        public BrandPropertyChoiceInfo()
        {
        }

        public virtual System.Guid brand_property_choice_id { get; set; }

        public virtual System.Guid brand_property_id { get; set; }

        public virtual System.Int32 priority { get; set; }

        public virtual System.String choice_name { get; set; }

        public virtual System.String choice_value { get; set; }

        public virtual System.Boolean is_default { get; set; }

        /// <summary>
        /// sync_success_utc and patch_utc have no case in either lookup, so GetSortField returns an
        /// empty string for them.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_property_choice_id":
                    return FieldType.GUID;
                case "brand_property_id":
                    return FieldType.GUID;
                case "priority":
                    return FieldType.INT;
                case "choice_name":
                    return FieldType.STRING;
                case "choice_value":
                    return FieldType.STRING;
                case "is_default":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// choice_name and choice_value gain ".sort", so "choice_name" returns "choice_name.sort",
        /// and the already suffixed forms come back as given. Ids, priority and is_default are
        /// returned unchanged; undotted unknown names and null give an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "choice_name": return name + ".sort";
                case "choice_value": return name + ".sort";
                case "brand_property_choice_id": return name;
                case "brand_property_id": return name;
                case "choice_value.sort": return name;
                case "priority": return name;
                case "choice_name.sort": return name;
                case "is_default": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
