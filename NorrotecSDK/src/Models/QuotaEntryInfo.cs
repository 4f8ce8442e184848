/*
 * Describes a quota entry tied to its quota by quota_id: up to four quota field slots, each with
 * an id, name, value and priority, plus a target percentage, group and flag, and four nullable
 * mission counters. Only the first slot's id is non-nullable, so slots two to four can be left
 * empty. GetFieldType and GetSortField translate column names into field types and sort names for
 * the SDKModel base.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of QuotaEntryInfo in QuotaEntries table.
    /// This is for passing a QuotaEntryInfo from one endpoint to another.
    /// </summary>
    public class QuotaEntryInfo : SDKModel
    {
        // Default constructor
        public QuotaEntryInfo()
        {
        }

        public virtual Guid quota_entry_id { get; set; } // quota_entry_id (Primary key)

        public virtual Guid quota_id { get; set; } // quota_id

        /// <summary>
        /// The first slot is required: its id is a plain Guid, while slots 2 to 4 use Guid? and may
        /// be null.
        /// </summary>
        public virtual Guid quota_field_id_1 { get; set; } // quota_field_id_1

        public virtual string quota_field_name_1 { get; set; } // quota_field_name_1 (length: 100)

        public virtual string quota_field_value_1 { get; set; } // quota_field_value_1 (length: 100)

        /// <summary>
        /// Priorities are nullable in every slot.
        /// </summary>
        public virtual int? quota_field_priority_1 { get; set; } // quota_field_priority_1

        public virtual Guid? quota_field_id_2 { get; set; } // quota_field_id_2

        public virtual string quota_field_name_2 { get; set; } // quota_field_name_2 (length: 100)

        public virtual string quota_field_value_2 { get; set; } // quota_field_value_2 (length: 100)

        public virtual int? quota_field_priority_2 { get; set; } // quota_field_priority_2

        public virtual Guid? quota_field_id_3 { get; set; } // quota_field_id_3

        public virtual string quota_field_name_3 { get; set; } // quota_field_name_3 (length: 100)

        public virtual string quota_field_value_3 { get; set; } // quota_field_value_3 (length: 100)

        public virtual int? quota_field_priority_3 { get; set; } // quota_field_priority_3

        public virtual Guid? quota_field_id_4 { get; set; } // quota_field_id_4

        public virtual string quota_field_name_4 { get; set; } // quota_field_name_4 (length: 100)

        public virtual string quota_field_value_4 { get; set; } // quota_field_value_4 (length: 100)

        public virtual int? quota_field_priority_4 { get; set; } // quota_field_priority_4

        public virtual decimal target_percentage { get; set; } // target_percentage

        public virtual string target_group { get; set; } // target_group (length: 256)

        public virtual string target_flag { get; set; } // target_flag (length: 256)

        /// <summary>
        /// The mission counters have no GetFieldType case, so their type comes from the base class,
        /// yet GetSortField still accepts them.
        /// </summary>
        public int? mission_expected { get; set; }

        public int? mission_actual { get; set; }

        public int? mission_trimmed { get; set; }

        public int? mission_needed { get; set; }

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// Covers the four slots and the target columns; the mission counters, sync_success_utc and
        /// patch_utc fall through to base.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "quota_entry_id":
                    return FieldType.GUID;
                case "quota_id":
                    return FieldType.GUID;
                case "quota_field_id_1":
                    return FieldType.GUID;
                case "quota_field_name_1":
                    return FieldType.STRING;
                case "quota_field_value_1":
                    return FieldType.STRING;
                case "quota_field_priority_1":
                    return FieldType.INT;
                case "quota_field_id_2":
                    return FieldType.GUID;
                case "quota_field_name_2":
                    return FieldType.STRING;
                case "quota_field_value_2":
                    return FieldType.STRING;
                case "quota_field_priority_2":
                    return FieldType.INT;
                case "quota_field_id_3":
                    return FieldType.GUID;
                case "quota_field_name_3":
                    return FieldType.STRING;
                case "quota_field_value_3":
                    return FieldType.STRING;
                case "quota_field_priority_3":
                    return FieldType.INT;
                case "quota_field_id_4":
                    return FieldType.GUID;
                case "quota_field_name_4":
                    return FieldType.STRING;
                case "quota_field_value_4":
                    return FieldType.STRING;
                case "quota_field_priority_4":
                    return FieldType.INT;
                case "target_percentage":
                    return FieldType.DECIMAL;
                case "target_group":
                    return FieldType.STRING;
                case "target_flag":
                    return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Known names give one of three results: ids, priorities, counters, target_percentage and
        /// target_flag sort as given; target_group gets .sort; slot names and values get .keyword
        /// appended. Any other dotted name passes through, and the rest, including null, returns an
        /// empty string.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "quota_entry_id":
                case "quota_id":
                case "quota_field_id_1":
                case "quota_field_id_2":
                case "quota_field_id_3":
                case "quota_field_id_4":
                case "mission_expected":
                case "mission_actual":
                case "mission_trimmed":
                case "mission_needed":
                case "quota_field_priority_1":
                case "quota_field_priority_2":
                case "quota_field_priority_3":
                case "quota_field_priority_4":
                case "target_percentage":
                // Accepting the already-suffixed form lets a caller pass back a value this method
                // returned.
                case "target_group.sort":
                case "target_flag":
                    return name;
                // Example: "target_group" returns "target_group.sort".
                case "target_group":
                    return name + ".sort";
                // Example: "quota_field_value_2" returns "quota_field_value_2.keyword".
                case "quota_field_name_1":
                case "quota_field_value_1":
                case "quota_field_name_2":
                case "quota_field_value_2":
                case "quota_field_name_3":
                case "quota_field_value_3":
                case "quota_field_name_4":
                case "quota_field_value_4":
                    return name + ".keyword";
                // An unlisted dotted name, such as "quota_field_name_1.keyword", is returned as
                // is.
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
