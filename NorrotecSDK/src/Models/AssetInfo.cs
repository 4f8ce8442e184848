/*
 * Describes a stored asset and maps its field names for querying. GetFieldType returns the
 * FieldType for each name in its switch. Any other name, including sync_success_utc and patch_utc,
 * goes to the SDKModel base. GetSortField is static and checks a requested sort name against a
 * fixed list: it passes any dotted path through and returns an empty string for everything else,
 * so callers get either a known name, a dotted path or "".
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Base data model class containing limited fields used to identify a the Asset.
    /// </summary>
    /// <seealso cref="Asset"/>         
    public class AssetInfo : SDKModel
    {
        public virtual System.Guid asset_id { get; set; }
        public virtual Nullable<System.Guid> brand_id { get; set; }
        public virtual AssetType type { get; set; }
        public virtual AssetPurpose purpose { get; set; }
        public virtual Dependency dependencies { get; set; }
        public virtual Nullable<System.Guid> dependant_id { get; set; }
        public virtual bool available { get; set; }
        public virtual bool encode_required { get; set; }
        public virtual bool encode_processing { get; set; }
        public virtual string encode_identifier { get; set; }
        public virtual string encode_status { get; set; }
        public virtual string raw_url { get; set; }
        public virtual string public_url { get; set; }
        public virtual string encode_log { get; set; }
        public virtual string origination { get; set; }
        public virtual int encode_attempts { get; set; }
        public virtual Nullable<System.DateTime> encode_attempt_utc { get; set; }
        public virtual Nullable<System.Guid> data_classification_id { get; set; }
        public virtual Nullable<System.DateTime> anonymize_after_utc { get; set; }
        public virtual Nullable<System.DateTime> anonymized_utc { get; set; }
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "asset_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                // Enum-typed properties such as type, purpose and dependencies are reported as
                // INT.
                case "type": return FieldType.INT;
                case "purpose": return FieldType.INT;
                case "dependencies": return FieldType.INT;
                case "dependant_id": return FieldType.GUID;
                case "available": return FieldType.BOOL;
                case "encode_required": return FieldType.BOOL;
                case "encode_processing": return FieldType.BOOL;
                case "encode_identifier": return FieldType.STRING;
                case "encode_status": return FieldType.STRING;
                case "raw_url": return FieldType.STRING;
                case "public_url": return FieldType.STRING;
                case "encode_log": return FieldType.STRING;
                case "origination": return FieldType.STRING;
                case "encode_attempts": return FieldType.INT;
                case "encode_attempt_utc": return FieldType.DATETIME;
                case "data_classification_id": return FieldType.GUID;
                case "anonymize_after_utc": return FieldType.DATETIME;
                case "anonymized_utc": return FieldType.DATETIME;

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
            // A null name matches no case and reaches default, where the null check makes it
            // return an empty string.
            switch (name)
            {
                case "asset_id":
                case "brand_id":
                case "type":
                case "purpose":
                case "raw_url":
                case "dependencies":
                case "dependant_id":
                case "available":
                case "encode_required":
                case "encode_attempts":
                case "encode_processing":
                case "encode_identifier":
                case "encode_status":
                case "public_url":
                case "encode_log":
                case "origination":
                case "encode_attempt_utc":
                case "data_classification_id":
                case "anonymize_after_utc":
                case "anonymized_utc":
                    // Listed names come back unchanged; for example "encode_status" returns
                    // "encode_status". sync_success_utc and patch_utc are not in this list, so
                    // they return an empty string.
                    return name;
                default:
                    // Any name containing a dot, such as "a.b", is returned as is without being
                    // matched against the list. A name like "foo" with no dot returns "".
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
