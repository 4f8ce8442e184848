/*
 * Defines an offer: a name, an operation type, an active flag, a custom message, repeat days,
 * reward points, an optional anchor value with its expression and type, and a validity window from
 * a required start to an optional end. GetFieldType types these twelve fields and reports the
 * enums as INT. GetSortField maps a sort name and sorts name on its ".keyword" subfield.
 */
using Newtonsoft.Json;
using RestSharp;
using System;

namespace Norrotec.SDK.Models
{
    public class UserOperationOfferInfo : SDKModel
    {
        public virtual Guid user_operation_offer_id { get; set; }
        public virtual String name { get; set; }
        public virtual UserOperationType user_operation_type { get; set; }
        public virtual Boolean is_active { get; set; }
        public virtual String custom_message { get; set; }
        public virtual Int32 repeat_days { get; set; }
        public virtual Int32 reward_points { get; set; }
        /// <summary>
        /// The anchor value, expression and type are each nullable; GetFieldType reports all three
        /// as INT whether they are set or not.
        /// </summary>
        public virtual Int32? anchor_value { get; set; }
        public virtual UserOperationAnchorExpression? anchor_expression { get; set; }
        public virtual UserOperationAnchorType? anchor_type { get; set; }
        public virtual DateTime valid_from_utc { get; set; }
        /// <summary>
        /// Nullable, so an offer can have no end date, while valid_from_utc cannot be null.
        /// </summary>
        public virtual DateTime? valid_to_utc { get; set; }

        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "user_operation_offer_id": return FieldType.GUID;
                case "name": return FieldType.STRING;
                case "user_operation_type": return FieldType.INT;
                case "is_active": return FieldType.BOOL;
                case "custom_message": return FieldType.STRING;
                case "repeat_days": return FieldType.INT;
                case "reward_points": return FieldType.INT;
                case "anchor_value": return FieldType.INT;
                case "anchor_expression": return FieldType.INT;
                case "anchor_type": return FieldType.INT;
                case "valid_from_utc": return FieldType.DATETIME;
                case "valid_to_utc": return FieldType.DATETIME;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                // "name" becomes "name.keyword"; the other listed names are returned unchanged.
                case "name":
                    return $"{name}.keyword";
                case "user_operation_offer_id":
                case "user_operation_type":
                case "is_active":
                case "custom_message":
                case "valid_from_utc":
                case "repeat_days":
                case "anchor_type":
                case "reward_points":
                case "anchor_value":
                case "valid_to_utc":
                case "anchor_expression":
                    return name;

                default:

                    // Undotted unknown names and null give "", which includes sync_success_utc and
                    // patch_utc.
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
