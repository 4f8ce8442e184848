/*
 * Links a redemption record to an offer, a user and a user track by id. It also carries an
 * optional unique reference, an optional stamp time, and points, consumed points and a calc
 * available points figure. GetFieldType types these nine fields and defers others to SDKModel, and
 * GetSortField returns the same nine names unchanged.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UserOperationRedeemedOfferInfo : SDKModel
    {

        public virtual Guid user_operation_redeemed_offer_id { get; set; }

        public virtual Guid user_operation_offer_id { get; set; }

        public virtual Guid user_id { get; set; }

        /// <summary>
        /// Nullable, yet typed GUID like the required ids.
        /// </summary>
        public virtual Guid? unique_reference { get; set; }

        public virtual Guid user_track_id { get; set; }

        public virtual DateTime? stamp_utc { get; set; }

        /// <summary>
        /// All three point counts are plain Int32 values typed INT; nothing in this class computes
        /// calc_available_points from the other two.
        /// </summary>
        public virtual Int32 points { get; set; }

        public virtual Int32 consumed_points { get; set; }

        public virtual Int32 calc_available_points { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "user_operation_redeemed_offer_id": return FieldType.GUID;
                case "user_operation_offer_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                case "unique_reference": return FieldType.GUID;
                case "user_track_id": return FieldType.GUID;
                case "stamp_utc": return FieldType.DATETIME;
                case "points": return FieldType.INT;
                case "consumed_points": return FieldType.INT;
                case "calc_available_points": return FieldType.INT;

            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "user_operation_redeemed_offer_id":
                case "user_operation_offer_id":
                case "user_id":
                case "unique_reference":
                case "user_track_id":
                case "stamp_utc":
                case "points":
                case "consumed_points":
                case "calc_available_points":
                    return name;

                default:

                    // Unlisted undotted names and null give "", as happens for sync_success_utc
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
