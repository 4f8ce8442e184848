using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Represents the Available State for a user at a period in time.
    /// </summary>
    public class AvailableHistoryInfo : SDKModel
    {
        /// <summary>
        /// One row per user and UTC hour, holding an available count.
        /// </summary>
        public virtual System.Guid available_history_id { get; set; }
        public virtual System.Guid user_id { get; set; }
        public virtual System.DateTime hour_utc { get; set; }
        public virtual int available_count { get; set; }
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        /// <summary>
        /// sync_success_utc and patch_utc are not listed here, so the base model types them.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "available_history_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                case "hour_utc": return FieldType.DATETIME;
                case "available_count": return FieldType.INT;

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
            // Only the four listed fields sort by name; a dotted path passes through, and null or
            // any other name becomes "".
            switch (name)
            {
                case "available_history_id":
                case "user_id":
                case "hour_utc":
                case "available_count":
                    return name;
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
