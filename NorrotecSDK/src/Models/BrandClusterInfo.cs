/*
 * Holds one cluster record under a brand as a property bag on SDKModel, with two lookups keyed by
 * property name. GetFieldType gives the FieldType for each stored column and hands any name it
 * does not list to the base class. The static GetSortField turns a property name into the field
 * name to sort by, or an empty string when the name is not sortable.
 */
using System;
using Newtonsoft.Json.Linq;

namespace Norrotec.SDK.Models
{
    public class BrandClusterInfo : SDKModel
    {
        public BrandClusterInfo()
        {
        }

        public virtual System.Guid brand_cluster_id { get; set; }

        public virtual System.Guid brand_id { get; set; }

        public virtual System.Guid brand_cluster_group_id { get; set; }

        public virtual String cluster_name { get; set; }

        public virtual String attribution_tag { get; set; }

        public virtual DateTime? active_start_utc { get; set; }

        public virtual DateTime? active_expire_utc { get; set; }

        public virtual String custom_onboard_message { get; set; }

        public virtual System.Boolean disabled { get; set; }

        public virtual System.Guid? user_id_creator { get; set; }

        public virtual System.Guid? user_id_modifier { get; set; }

        /// <summary>
        /// These five non-virtual properties have no case in GetFieldType, so their type comes from
        /// the base lookup. hidden, mission_weight, approximate_size, cluster_group_name and
        /// cluster_kind are still accepted by GetSortField.
        /// </summary>
        public bool hidden { get; set; }
        public int mission_weight { get; set; }
        public String cluster_group_name { get; set; }
        public BrandClusterKind cluster_kind { get; set; }
        public int? approximate_size { get; set; }

        /// <summary>
        /// sync_success_utc and patch_utc are in neither lookup: GetFieldType defers them to the
        /// base, and GetSortField returns an empty string for them.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_cluster_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "brand_cluster_group_id":
                    return FieldType.GUID;
                case "cluster_name":
                    return FieldType.STRING;
                case "attribution_tag":
                    return FieldType.STRING;
                case "active_start_utc":
                    return FieldType.DATETIME;
                case "active_expire_utc":
                    return FieldType.DATETIME;
                case "custom_onboard_message":
                    return FieldType.STRING;
                case "disabled":
                    return FieldType.BOOL;
                case "user_id_creator":
                    return FieldType.GUID;
                case "user_id_modifier":
                    return FieldType.GUID;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Text fields map to a suffixed sub-field, so cluster_name gives "cluster_name.sort" and
        /// cluster_kind gives "cluster_kind.keyword", while ids, dates, flags and numbers come back
        /// unchanged. Any other name with no dot, and null, falls to the default and yields an
        /// empty string. A name that already has a dot is passed through, so "x.y" returns "x.y".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "cluster_name": return name + ".sort";
                case "cluster_group_name": return name + ".sort";
                case "cluster_kind": return name + ".keyword";
                case "brand_cluster_id": return name;
                case "active_start_utc": return name;
                case "user_id_modifier": return name;
                case "approximate_size": return name;
                case "brand_id": return name;
                case "disabled": return name;
                case "brand_cluster_group_id": return name;
                case "custom_onboard_message": return name;
                case "cluster_name.sort": return name;
                case "active_expire_utc": return name;
                case "attribution_tag": return name;
                case "user_id_creator": return name;
                case "hidden": return name;
                case "mission_weight": return name;
                case "cluster_group_name.sort": return name;
                default:
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
