/*
 * Links a sampling participant to a sampling bundle with a stamp time and a fulfillment status,
 * time and notes. Field names are mapped to value types and sort fields. The stamp time is always
 * set, while the fulfillment time is nullable and may stay empty.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingParticipantBundleInfo : SDKModel
    {
        public virtual Guid sampling_participant_bundle_id { get; set; }

        public virtual Guid sampling_participant_id { get; set; }

        public virtual Guid sampling_bundle_id { get; set; }

        public virtual Guid brand_id { get; set; }

        public virtual DateTime stamp_utc { get; set; }

        public virtual DateTime? fulfillment_utc { get; set; }

        public virtual FulfillmentStatus fulfillment_status { get; set; }

        public virtual string fulfillment_notes { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// fulfillment_status is an enum typed as INT, and fulfillment_notes is the only field
        /// typed STRING.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "sampling_participant_bundle_id":
                    return FieldType.GUID;
                case "sampling_participant_id":
                    return FieldType.GUID;
                case "sampling_bundle_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "stamp_utc":
                    return FieldType.DATETIME;
                case "fulfillment_utc":
                    return FieldType.DATETIME;
                case "fulfillment_status":
                    return FieldType.INT;
                case "fulfillment_notes":
                    return FieldType.STRING;
                default:
                    return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// No field has a ".sort" variant, so even fulfillment_notes sorts on its own name.
        /// Unlisted dot-free names such as "sync_success_utc", and null, give "", while dotted
        /// names pass through unchanged.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "sampling_participant_bundle_id":
                case "sampling_participant_id":
                case "sampling_bundle_id":
                case "fulfillment_status":
                case "brand_id":
                case "stamp_utc":
                case "fulfillment_utc":
                case "fulfillment_notes":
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
