/*
 * Describes a sending number: its from number, an enabled flag, Twilio sid and token strings, and
 * a daily limit, a daily count and an anchor date. GetFieldType types these eight fields and
 * defers others to SDKModel. GetSortField maps a sort name and adds ".keyword" to from_number.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class TwilioNumberInfo : SDKModel
    {
        public TwilioNumberInfo()
        {
        }

        //Natives
        public virtual Guid twilio_number_id { get; set; }

        public virtual String from_number { get; set; }

        public virtual Boolean enabled { get; set; }

        public virtual String twilio_sid { get; set; }

        public virtual String twilio_token { get; set; }

        /// <summary>
        /// daily_limit, daily_count and daily_anchor are typed INT, INT and DATETIME, and each
        /// sorts under its own name.
        /// </summary>
        public virtual Int32 daily_limit { get; set; }

        public virtual Int32 daily_count { get; set; }

        /// <summary>
        /// Non-nullable, unlike the two sync timestamps below.
        /// </summary>
        public virtual DateTime daily_anchor { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "twilio_number_id": return FieldType.GUID;
                case "from_number": return FieldType.STRING;
                case "enabled": return FieldType.BOOL;
                case "twilio_sid": return FieldType.STRING;
                case "twilio_token": return FieldType.STRING;
                case "daily_limit": return FieldType.INT;
                case "daily_count": return FieldType.INT;
                case "daily_anchor": return FieldType.DATETIME;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                // "from_number" becomes "from_number.keyword"; every other listed name comes back
                // unchanged.
                case "from_number":
                    return $"{name}.keyword";

                case "daily_limit":
                case "daily_count":
                case "twilio_number_id":
                case "enabled":
                case "twilio_sid":
                case "twilio_token":
                case "daily_anchor":
                    return name;

                default:

                    // Unlisted undotted names and null give "", which also covers sync_success_utc
                    // and patch_utc.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
