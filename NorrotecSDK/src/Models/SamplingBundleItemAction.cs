/*
 * Describes an action attached to a sampling bundle item, with its brand, priority and kind, and
 * maps its field names for typing and sorting. SamplingBundleItemAction adds no members to
 * SamplingBundleItemActionInfo.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingBundleItemAction : SamplingBundleItemActionInfo
    {
    }

    public class SamplingBundleItemActionInfo : SDKModel
    {
        public virtual Guid sampling_bundle_action_id { get; set; }

        public virtual Guid sampling_bundle_item_id { get; set; }

        public virtual Guid action_id { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual int priority { get; set; }

        public virtual BundleActionKind bundle_action_kind { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// bundle_action_kind is an enum reported as INT, the same type reported for priority.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sampling_bundle_action_id":
                    return FieldType.GUID;
                case "sampling_bundle_item_id":
                    return FieldType.GUID;
                case "action_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "priority":
                    return FieldType.INT;
                case "bundle_action_kind":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// No field here has a ".sort" variant, so listed names return as given. Any other dot-free
        /// name, such as "patch_utc", gives "", as does null, while a dotted name such as "x.y"
        /// passes through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "sampling_bundle_action_id":
                case "sampling_bundle_item_id":
                case "action_id":
                case "brand_id":
                case "priority":
                case "bundle_action_kind":
                    return name;
                default:
                    if (name == null) return "";
                    int ix = name.IndexOf('.');
                    if (ix < 0) return "";
                    return name;
            }
        }
    }
}
