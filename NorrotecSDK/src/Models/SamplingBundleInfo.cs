/*
 * Describes a sampling bundle: its ids, when it was added, its reserved count, package details,
 * creator and items. GetFieldType maps stored field names to value types, deferring the rest to
 * the base class. GetSortField maps names for sorting, sending the text fields package_name and
 * package_identifier to a ".sort" variant.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingBundleInfo : SDKModel
    {
        public virtual Guid sampling_bundle_id { get; set; }

        public virtual Guid sampling_id { get; set; }

        public virtual Guid sampling_package_id { get; set; }

        public virtual Guid user_id_operator { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual DateTime added_utc { get; set; }

        public virtual int reserved_count { get; set; }

        public string package_name { get; set; }

        public string package_identifier { get; set; }

        public UserSimple creator { get; set; }

        public SamplingBundleItem[] items { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Types only the Guid ids, added_utc and reserved_count here. package_name,
        /// package_identifier, creator, items and the sync timestamps fall to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sampling_bundle_id":
                    return FieldType.GUID;
                case "sampling_id":
                    return FieldType.GUID;
                case "sampling_package_id":
                    return FieldType.GUID;
                case "user_id_operator":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "added_utc":
                    return FieldType.DATETIME;
                case "reserved_count":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Traces: "package_name" returns "package_name.sort"; "package_name.sort" and "items"
        /// return as given; "sync_success_utc" has no dot and returns ""; "creator.name" contains a
        /// dot and returns unchanged. Null also returns "", because no case matches it and the
        /// default checks for it.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "package_name":
                case "package_identifier":
                    return name + ".sort";
                case "sampling_bundle_id":
                case "sampling_id":
                case "sampling_package_id":
                case "user_id_operator":
                case "brand_id":
                case "added_utc":
                case "reserved_count":
                case "package_name.sort":
                case "package_identifier.sort":
                case "creator":
                case "items":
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
