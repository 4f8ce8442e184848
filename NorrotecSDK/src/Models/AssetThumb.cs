/*
 * AssetThumb adds nothing to AssetThumbInfo, which describes one thumbnail record linked to its
 * asset by asset_id. AssetThumbData is a smaller form holding only a Dimension size and a url; it
 * is the value type of AssetData.thumbs. GetFieldType maps the listed names to a FieldType and
 * sends other names to the SDKModel base. GetSortField returns a listed name unchanged, passes any
 * dotted name through, and otherwise returns an empty string.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class AssetThumb : AssetThumbInfo
    {
    }

    public class AssetThumbData
    {
        public Dimension size { get; set; }

        public string url { get; set; }
    }

    public class AssetThumbInfo : SDKModel
    {
        public virtual System.Guid asset_thumb_id { get; set; }
        public virtual System.Guid asset_id { get; set; }
        public virtual bool resize_required { get; set; }
        public virtual bool resize_processing { get; set; }
        public virtual string dimension_name { get; set; }
        public virtual string dimension_size { get; set; }
        public virtual string resize_mode { get; set; }
        public virtual string resize_status { get; set; }
        public virtual int resize_attempts { get; set; }
        public virtual Nullable<System.DateTime> resize_attempt_utc { get; set; }
        public virtual string raw_url { get; set; }
        public virtual string public_url { get; set; }
        public virtual string dimension_actual { get; set; }
        public virtual string resize_log { get; set; }
        /// <summary>
        /// created_utc is a non-nullable DateTime, so an unset value is DateTime.MinValue rather
        /// than null.
        /// </summary>
        public virtual System.DateTime created_utc { get; set; }
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "asset_thumb_id": return FieldType.GUID;
                case "asset_id": return FieldType.GUID;
                case "resize_required": return FieldType.BOOL;
                case "resize_processing": return FieldType.BOOL;
                case "dimension_name": return FieldType.STRING;
                case "dimension_size": return FieldType.STRING;
                case "resize_mode": return FieldType.STRING;
                case "resize_status": return FieldType.STRING;
                case "resize_attempts": return FieldType.INT;
                case "resize_attempt_utc": return FieldType.DATETIME;
                case "raw_url": return FieldType.STRING;
                case "public_url": return FieldType.STRING;
                case "dimension_actual": return FieldType.STRING;
                case "resize_log": return FieldType.STRING;
                // created_utc is reported as DATETIME here, while sync_success_utc and patch_utc
                // fall through to the base.
                case "created_utc": return FieldType.DATETIME;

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
            // A null name matches no case and returns an empty string from the default branch.
            switch (name)
            {
                case "asset_thumb_id":
                case "dimension_name":
                case "dimension_size":
                case "asset_id":
                case "resize_required":
                case "resize_attempts":
                case "resize_processing":
                case "resize_mode":
                case "created_utc":
                case "resize_status":
                case "resize_attempt_utc":
                case "raw_url":
                case "public_url":
                case "resize_log":
                case "dimension_actual":
                    // For example, "resize_mode" returns "resize_mode", while "sync_success_utc"
                    // is not listed and returns "".
                    return name;
                default:
                    // A dotted name such as "size.width" is returned as is, without being matched
                    // against the list.
                    if (name != null && name.IndexOf('.') >= 0 ) return name;
                    return "";
            }
        }
    }
}
