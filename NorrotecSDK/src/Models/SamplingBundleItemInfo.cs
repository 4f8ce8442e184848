/*
 * Describes one item in a sampling bundle: its ids, reserved count, product name and the actions
 * attached to it. Its field names are mapped to value types and to sort fields.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingBundleItemInfo : SDKModel
    {
        public virtual Guid sampling_bundle_item_id { get; set; }

        public virtual Guid sampling_bundle_id { get; set; }

        public virtual Guid sampling_package_item_id { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual int reserved_count { get; set; }

        public string product_name { get; set; }

        /// <summary>
        /// Each element is a SamplingBundleItemAction, so every item nests its own actions.
        /// </summary>
        public SamplingBundleItemAction[] item_actions { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Types the Guid ids and reserved_count here; product_name, item_actions and the sync
        /// timestamps fall to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sampling_bundle_item_id":
                    return FieldType.GUID;
                case "sampling_bundle_id":
                    return FieldType.GUID;
                case "sampling_package_item_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "reserved_count":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Only product_name gains ".sort"; product_name.sort and the other listed names return as
        /// given. Any other dot-free name, and null, gives "". A dotted name passes through, so
        /// "item_actions.priority" returns unchanged.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "product_name":
                    return name + ".sort";
                case "item_actions":
                case "sampling_bundle_item_id":
                case "sampling_bundle_id":
                case "sampling_package_item_id":
                case "brand_id":
                case "reserved_count":
                case "product_name.sort":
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
