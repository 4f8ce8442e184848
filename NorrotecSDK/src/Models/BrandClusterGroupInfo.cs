/*
 * Describes a named group of brand clusters with kind, highlight, weight and visibility flags,
 * plus optional panel and adhoc structure settings. GetFieldType types the stored scalar fields
 * and sends other names to SDKModel. GetSortField checks sort names against its list and rewrites
 * the two name fields to their ".sort" forms.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class BrandClusterGroupInfo : SDKModel
    {
        public virtual System.Guid brand_cluster_group_id { get; set; }
        public virtual System.Guid brand_id { get; set; }
        public virtual string cluster_group_name { get; set; }
        /// <summary>
        /// cluster_kind and highlight_kind are enums, and GetFieldType reports both as INT.
        /// </summary>
        public virtual BrandClusterKind cluster_kind { get; set; }
        public virtual HighlightKind highlight_kind { get; set; }
        public virtual int mission_weight { get; set; }
        public virtual bool disabled { get; set; }
        public virtual bool hidden { get; set; }
        public virtual Nullable<System.Guid> reference_id { get; set; }
        /// <summary>
        /// This is nullable, so null is distinct from false; GetFieldType still reports it as BOOL.
        /// </summary>
        public virtual Nullable<bool> enable_quota_exports { get; set; }

        public Clusters.ClusterStructurePanel panel_config {get;set;}
        public Clusters.ClusterStructureAdhoc adhoc_config {get;set;}

        /// <summary>
        /// brand_name, the two config objects, clusters and updated_utc are missing from
        /// GetFieldType, so they resolve through the base.
        /// </summary>
        public string brand_name { get; set; }

        [Obsolete("Not always present")]
        public BrandCluster[] clusters { get; set; }

        /// <summary>
        /// This is non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime updated_utc { get; set; }

        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_cluster_group_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "cluster_group_name": return FieldType.STRING;
                case "cluster_kind": return FieldType.INT;
                case "highlight_kind": return FieldType.INT;
                case "mission_weight": return FieldType.INT;
                case "disabled": return FieldType.BOOL;
                case "hidden": return FieldType.BOOL;
                case "reference_id": return FieldType.GUID;
                case "enable_quota_exports": return FieldType.BOOL;

                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Ensures a sortstring has an accepted value.
        /// </summary>
        /// <param name="name">The propose sorting string.</param>
        /// <returns>The input value for accepted sortstrings or an empty string.</returns>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "cluster_group_name":
                case "brand_name":
                    // For example, "brand_name" returns "brand_name.sort", while "brand_name.sort"
                    // itself matches a later case and is returned unchanged.
                    return name + ".sort";
                case "brand_cluster_group_id":
                case "brand_id":
                case "disabled":
                case "clusters":
                case "cluster_group_name.sort":
                case "cluster_kind":
                case "reference_id":
                case "panel_config":
                case "adhoc_config":
                case "highlight_kind":
                case "mission_weight":
                case "hidden":
                case "enable_quota_exports":
                case "brand_name.sort":
                case "updated_utc":
                    // Object and array properties such as "panel_config" and "clusters" are
                    // accepted as sort names as is.
                    return name;
                default:
                    // Dotted names pass through; null and other names, such as "patch_utc", return
                    // "".
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
