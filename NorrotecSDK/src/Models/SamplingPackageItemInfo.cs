/*
 * Describes one product entry in a sampling package: ids, add time, quantity, consumed and
 * available counts, product name and product id, and creator. Its field names are mapped to value
 * types and to sort fields.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingPackageItemInfo : SDKModel
    {
        public virtual Guid sampling_package_item_id { get; set; }

        public virtual Guid sampling_package_id { get; set; }

        public virtual Guid sampling_product_id { get; set; }

        public virtual Guid user_id_operator { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual DateTime added_utc { get; set; }

        public virtual int quantity { get; set; }

        /// <summary>
        /// consumed_count and available_count are plain values; no code here derives either one
        /// from quantity.
        /// </summary>
        public int consumed_count { get; set; }

        public int available_count { get; set; }

        public string product_name { get; set; }

        /// <summary>
        /// A string, separate from the Guid sampling_product_id.
        /// </summary>
        public string product_id { get; set; }

        public UserSimple creator { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Types the ids, added_utc and quantity. product_name, product_id, the two counts, creator
        /// and the sync timestamps fall to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sampling_package_item_id":
                    return FieldType.GUID;
                case "sampling_package_id":
                    return FieldType.GUID;
                case "sampling_product_id":
                    return FieldType.GUID;
                case "user_id_operator":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "added_utc":
                    return FieldType.DATETIME;
                case "quantity":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Both product text fields sort through ".sort", so "product_id" gives "product_id.sort",
        /// while "quantity" returns as given. "patch_utc" has no dot and gives "", null gives "",
        /// and a dotted name such as "creator.name" passes through.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "product_name":
                case "product_id":
                    return name + ".sort";
                case "sampling_package_item_id":
                case "sampling_package_id":
                case "sampling_product_id":
                case "user_id_operator":
                case "brand_id":
                case "quantity":
                case "added_utc":
                case "consumed_count":
                case "available_count":
                case "product_id.sort":
                case "product_name.sort":
                case "creator":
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
