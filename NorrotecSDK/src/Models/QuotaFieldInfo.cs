/*
 * Describes a field that a quota uses, linked to its quota by quota_id and optionally to an action
 * and a brand, with an enum entity kind, a nullable profile field enum and a free-text custom
 * field. GetFieldType and GetSortField map its column names to field types and sort names for the
 * SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of QuotaFieldInfo in QuotaFields table.
    /// This is for passing a QuotaFieldInfo from one endpoint to another.
    /// </summary>
    public class QuotaFieldInfo : SDKModel
    {
        // Default constructor
        public QuotaFieldInfo()
        {
        }

        public virtual Guid quota_field_id { get; set; } // quota_field_id (Primary key)

        public virtual Guid quota_id { get; set; } // quota_id

        public virtual Guid? action_id { get; set; } // action_id

        public virtual Guid? brand_id { get; set; } // brand_id

        public virtual QuotaEntity quota_entity { get; set; } // quota_entity

        public virtual QuotaProfileField? quota_profile_field { get; set; } // quota_profile_field

        public virtual string quota_custom_field { get; set; } // quota_custom_field (length: 100)

        public virtual string field_description { get; set; } // field_description (length: 256)

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// Both enum columns are typed INT; unlisted names, sync_success_utc and patch_utc among
        /// them, go to base.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "quota_field_id":
                    return FieldType.GUID;
                case "quota_id":
                    return FieldType.GUID;
                case "action_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "quota_entity":
                    return FieldType.INT;
                case "quota_profile_field":
                    return FieldType.INT;
                case "quota_custom_field":
                    return FieldType.STRING;
                case "field_description":
                    return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// The two text columns sort on a .sort suffix, so "field_description" becomes
        /// "field_description.sort", and the suffixed names are also accepted unchanged. Other
        /// dotted names pass through; anything else, including null, gives an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "quota_field_id":
                case "quota_id":
                case "brand_id":
                case "action_id":
                case "quota_entity":
                case "quota_profile_field":
                case "quota_custom_field.sort":
                case "field_description.sort":
                    return name;
                case "quota_custom_field":
                case "field_description":
                    return name + ".sort";
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
