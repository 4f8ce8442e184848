/*
 * Holds a queue message row with its key, the reference and brand it belongs to, timestamps, kind,
 * status and a process log. GetFieldType tells the SDKModel base what field type each column name
 * has, and GetSortField maps a requested sort name to the name to sort by.
 */
using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Representation of QueueMessageInfo in QueueMessages table.
    /// This is for passing a QueueMessageInfo from one endpoint to another.
    /// </summary>
    public class QueueMessageInfo : SDKModel

    {
        // Default constructor
        public QueueMessageInfo()
        {
        }

        public virtual Guid queue_message_id { get; set; } // queue_message_id (Primary key)

        public virtual Guid reference_id { get; set; } // reference_id

        public virtual Guid brand_id { get; set; } // brand_id

        public virtual DateTime stamp_utc { get; set; } // stamp_utc

        public virtual DateTime last_status_changed_utc { get; set; } // last_status_changed_utc

        public virtual DateTime? completed_utc { get; set; } // completed_utc

        public virtual QueueMessageKind queue_message_kind { get; set; } // queue_message_kind

        public virtual QueueMessageStatus queue_message_status { get; set; } // queue_message_status

        public virtual string process_log { get; set; } // process_log (length: 2147483647)

        public virtual DateTime? sync_success_utc { get; set; } // sync_success_utc

        public virtual DateTime? patch_utc { get; set; } // patch_utc

        /// <summary>
        /// The kind and status enums are reported as INT; names not listed here, including
        /// sync_success_utc and patch_utc, are answered by the base class.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "queue_message_id":
                    return FieldType.GUID;
                case "reference_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "stamp_utc":
                    return FieldType.DATETIME;
                case "last_status_changed_utc":
                    return FieldType.DATETIME;
                case "completed_utc":
                    return FieldType.DATETIME;
                case "queue_message_kind":
                    return FieldType.INT;
                case "queue_message_status":
                    return FieldType.INT;
                case "process_log":
                    return FieldType.STRING;
            }

            return base.GetFieldType(name);
        }

        /// <summary>
        /// Each listed column sorts under its own name, any other name containing a dot is passed
        /// through unchanged, and everything else, including null, yields an empty string. Example:
        /// "stamp_utc" returns "stamp_utc", "foo" returns "", "a.b" returns "a.b".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "queue_message_id":
                case "reference_id":
                case "brand_id":
                case "stamp_utc":
                case "last_status_changed_utc":
                case "completed_utc":
                case "queue_message_kind":
                case "queue_message_status":
                case "process_log":
                    return name;
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
