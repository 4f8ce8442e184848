/*
 * Describes a quota and carries its entries and fields with it through quota_entries and
 * quota_fields, along with the names of its region and age classifications. It derives from
 * QuotaBase rather than directly from SDKModel. GetFieldType types the table columns for the base,
 * and GetSortField turns a requested sort name into the name to sort by.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of QuotaInfo in Quotas table.
    /// This is for passing a QuotaInfo from one endpoint to another.
    /// </summary>
    public class QuotaInfo : QuotaBase
    {
        // Default constructor
        public QuotaInfo()
        {
        }

        public virtual Guid quota_id { get; set; } // quota_id (Primary key)

        public virtual Guid? age_classification_id { get; set; } // age_classification_id

        public virtual Guid? region_classification_id { get; set; } // region_classification_id

        public virtual string quota_name { get; set; } // quota_name (length: 50)

        public virtual string quota_code { get; set; } // quota_code (length: 10)

        public virtual QuotaAccessKind quota_access_kind { get; set; } // quota_access_kind

        public virtual int weight { get; set; } // weight

        /// <summary>
        /// The response limits are nullable, so a missing max, min or default stays unset.
        /// </summary>
        public virtual int? max_responses { get; set; } // max_responses

        public virtual int? min_responses { get; set; } // min_responses

        public virtual int? default_responses { get; set; } // default_responses

        public virtual bool enabled { get; set; } // enabled

        public virtual bool frozen { get; set; } // frozen

        public virtual bool is_interlocked { get; set; } // is_interlocked

        public virtual string description { get; set; } // description (length: 256)

        /// <summary>
        /// These non-virtual members have no GetFieldType case, so their type comes from the base.
        /// </summary>
        public QuotaEntry[] quota_entries { get; set; }

        public QuotaField[] quota_fields { get; set; }

        public string region_classification_name { get; set; }

        public string age_classification_name { get; set; }

        public DateTime created_utc { get; set; }

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// Flags are BOOL, the access kind enum and the counts INT; quota_entries, quota_fields,
        /// created_utc, the classification names, sync_success_utc and patch_utc fall through to
        /// base.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "quota_id":
                    return FieldType.GUID;
                case "age_classification_id":
                    return FieldType.GUID;
                case "region_classification_id":
                    return FieldType.GUID;
                case "quota_name":
                    return FieldType.STRING;
                case "quota_code":
                    return FieldType.STRING;
                case "quota_access_kind":
                    return FieldType.INT;
                case "weight":
                    return FieldType.INT;
                case "max_responses":
                    return FieldType.INT;
                case "min_responses":
                    return FieldType.INT;
                case "default_responses":
                    return FieldType.INT;
                case "enabled":
                    return FieldType.BOOL;
                case "frozen":
                    return FieldType.BOOL;
                case "is_interlocked":
                    return FieldType.BOOL;
                case "description":
                    return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Name and code sort on a .sort suffix and description on .keyword, so "quota_code"
        /// becomes "quota_code.sort" and "description" becomes "description.keyword". The arrays
        /// quota_entries and quota_fields are also accepted as sort names. Any other dotted name
        /// passes through, and the rest, null included, returns an empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "quota_id":
                case "age_classification_id":
                case "region_classification_id":
                // Accepting the suffixed forms lets a value returned here be passed back in.
                case "quota_name.sort":
                case "quota_code.sort":
                case "quota_access_kind":
                case "weight":
                case "max_responses":
                case "min_responses":
                case "default_responses":
                case "enabled":
                case "frozen":
                case "is_interlocked":
                case "quota_entries":
                case "quota_fields":
                case "created_utc":
                case "region_classification_name":
                case "age_classification_name":
                    return name;
                case "quota_name":
                case "quota_code":
                    return name + ".sort";
                case "description":
                    return name + ".keyword";
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
