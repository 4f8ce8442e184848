/*
 * Carries one transfer record: the brand it belongs to, a UTC range with a start and an end,
 * optional indexing and sync timestamps, an archive flag, a sync priority, and paired total and
 * transferred counts for missions, mission responses, actions and action responses. GetFieldType
 * gives the FieldType of a field by name and passes unknown names to SDKModel. The static
 * GetSortField turns a requested sort name into the field name to sort on, or into an empty string
 * when the name is neither listed nor dotted.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class TransferInfo : SDKModel
    {
        public TransferInfo()
        {
        }

        public virtual Guid transfer_id { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual String brand_external_id { get; set; }

        public virtual DateTime range_start_utc { get; set; }

        public virtual DateTime range_end_utc { get; set; }

        /// <summary>
        /// Null until set. mission_indexed_utc and action_indexed_utc are the only nullable fields
        /// typed in GetFieldType, which reports them as DATETIME like the non-nullable range
        /// fields.
        /// </summary>
        public virtual DateTime? mission_indexed_utc { get; set; }

        public virtual DateTime? action_indexed_utc { get; set; }

        public virtual Boolean archive { get; set; }

        public virtual Int32 sync_priority { get; set; }

        /// <summary>
        /// Each total here is followed by its transferred count, giving one pair each for missions,
        /// mission responses, actions and action responses.
        /// </summary>
        public virtual Int32 mission_total { get; set; }

        public virtual Int32 mission_transferred_count { get; set; }

        public virtual Int32 mission_response_total { get; set; }

        public virtual Int32 mission_response_transferred_count { get; set; }

        public virtual Int32 action_total { get; set; }

        public virtual Int32 action_transferred_count { get; set; }

        public virtual Int32 action_response_total { get; set; }

        public virtual Int32 action_response_transferred_count { get; set; }

        public virtual String brand_name { get; set; }

        public virtual String process_tag { get; set; }

        public virtual String process_log { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "transfer_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "brand_external_id": return FieldType.STRING;
                case "range_start_utc": return FieldType.DATETIME;
                case "range_end_utc": return FieldType.DATETIME;
                case "mission_indexed_utc": return FieldType.DATETIME;
                case "action_indexed_utc": return FieldType.DATETIME;
                case "archive": return FieldType.BOOL;
                case "sync_priority": return FieldType.INT;
                case "mission_total": return FieldType.INT;
                case "mission_transferred_count": return FieldType.INT;
                case "mission_response_total": return FieldType.INT;
                case "mission_response_transferred_count": return FieldType.INT;
                case "action_total": return FieldType.INT;
                case "action_transferred_count": return FieldType.INT;
                case "action_response_total": return FieldType.INT;
                case "action_response_transferred_count": return FieldType.INT;
                case "brand_name": return FieldType.STRING;
                case "process_tag": return FieldType.STRING;
                case "process_log": return FieldType.STRING;
            }

            // sync_success_utc, patch_utc and any unlisted name reach this fallback, so their type
            // comes from the base class.
            return base.GetFieldType(name);
        }

        /// <summary>
        /// Listed fields sort under their own name with no suffix added.
        /// </summary>
        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "transfer_id":
                case "process_tag":
                case "process_log":
                case "brand_id":
                case "brand_external_id":
                case "range_start_utc":
                case "range_end_utc":
                case "sync_priority":
                case "mission_total":
                case "mission_indexed_utc":
                case "action_indexed_utc":
                case "archive":
                case "mission_transferred_count":
                case "mission_response_total":
                case "mission_response_transferred_count":
                case "action_total":
                case "action_transferred_count":
                case "action_response_total":
                case "action_response_transferred_count":
                case "brand_name":
                    return name;

                default:

                    // Unlisted names pass through only if they contain a dot: "patch_utc" and null
                    // give "", while "brand.name" is returned unchanged.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
