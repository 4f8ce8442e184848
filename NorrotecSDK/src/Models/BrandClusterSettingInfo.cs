/*
 * Holds one key/value setting tied to a cluster group through brand_cluster_group_id, together
 * with display text. GetFieldType types each of the six stored columns and defers any other name
 * to SDKModel. GetSortField maps property names to the field to sort by.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents one key-value pair that is associated with a BrandCluster
    /// </summary>
    public class BrandClusterSettingInfo : SDKModel
    {
        public BrandClusterSettingInfo()
        {
        }

        public virtual System.Guid brand_cluster_setting_id { get; set; }

        public virtual System.Guid brand_cluster_group_id { get; set; }

        public virtual String key { get; set; }

        public virtual String value { get; set; }

        public virtual String display_name { get; set; }

        public virtual String description { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// sync_success_utc and patch_utc have no case here and go to the base lookup.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_cluster_setting_id":
                    return FieldType.GUID;
                case "brand_cluster_group_id":
                    return FieldType.GUID;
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
        /// Only key is redirected, to "key.sort"; "key.sort" itself and the other listed names come
        /// back unchanged. Unlisted names without a dot, such as "patch_utc", and null give an
        /// empty string, while dotted names are passed through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "key": return name + ".sort";
                case "brand_cluster_setting_id": return name;
                case "brand_cluster_group_id": return name;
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
