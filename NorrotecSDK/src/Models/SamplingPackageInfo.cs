/*
 * Describes a sampling package tied to a contract id: its ids, add time, name, identifier, package
 * count, reserved, consumed and available counts, its items and creator. GetFieldType types the
 * stored fields and defers the rest to the base class. GetSortField maps names for sorting,
 * sending the two text fields to ".sort" variants.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingPackageInfo : SDKModel
    {
        public virtual Guid sampling_package_id { get; set; }

        public virtual Guid sampling_contract_id { get; set; }

        public virtual Guid user_id_operator { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual DateTime added_utc { get; set; }

        public virtual string package_name { get; set; }

        public virtual string package_identifier { get; set; }

        public virtual int package_count { get; set; }

        /// <summary>
        /// The reserved, consumed and available counts are plain values; nothing here derives one
        /// from another or from package_count.
        /// </summary>
        public int reserved_count { get; set; }

        public int consumed_count { get; set; }

        public int available_count { get; set; }

        public SamplingPackageItem[] package_items { get; set; }

        public UserSimple creator { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// Types the ids, added_utc, the two text fields and package_count. The three counts,
        /// package_items, creator and the sync timestamps fall to the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sampling_package_id":
                    return FieldType.GUID;
                case "sampling_contract_id":
                    return FieldType.GUID;
                case "user_id_operator":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "added_utc":
                    return FieldType.DATETIME;
                case "package_name":
                    return FieldType.STRING;
                case "package_identifier":
                    return FieldType.STRING;
                case "package_count":
                    return FieldType.INT;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Traces: "package_identifier" gives "package_identifier.sort"; "available_count" returns
        /// as given; "sync_success_utc" has no dot and gives ""; "package_items.quantity" contains
        /// a dot and passes through unchanged; null gives "".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "package_name":
                case "package_identifier":
                    return name + ".sort";
                case "sampling_package_id":
                case "sampling_contract_id":
                case "user_id_operator":
                case "brand_id":
                case "added_utc":
                case "package_name.sort":
                case "package_identifier.sort":
                case "package_count":
                case "package_items":
                case "reserved_count":
                case "consumed_count":
                case "available_count":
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
