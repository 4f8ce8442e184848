/*
 * Stores one attribute value for a user under an attribution id. It has separate nullable slots
 * for string, int, decimal and bool values, plus a display string, a value kind and a visibility.
 * GetFieldType types the ids and value slots and defers other names to SDKModel. GetSortField
 * accepts those names plus the display, kind and visibility fields.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class UserAttributeInfo : SDKModel
    {

        public virtual Guid user_attribute_id { get; set; }

        public virtual Guid user_id { get; set; }

        public virtual Guid attribution_id { get; set; }

        /// <summary>
        /// There are four value slots, which GetFieldType reports as STRING, INT, DECIMAL and BOOL;
        /// the int, decimal and bool slots are nullable.
        /// </summary>
        public virtual String value_string { get; set; }

        public virtual Int32? value_int { get; set; }

        public virtual Decimal? value_decimal { get; set; }

        public virtual Boolean? value_bool { get; set; }

        /// <summary>
        /// value_display, value_kind and visibility are non-virtual and not typed by GetFieldType,
        /// but they are listed as sort fields.
        /// </summary>
        public string value_display { get; set; }
        public ValueKind value_kind { get; set; }
        public Visibility visibility { get; set; }
        public virtual DateTime? sync_success_utc { get; set; }

        public virtual DateTime? patch_utc { get; set; }

        public override FieldType GetFieldType(String name)
        {
            switch (name)
            {
                case "user_attribute_id": return FieldType.GUID;
                case "user_id": return FieldType.GUID;
                case "attribution_id": return FieldType.GUID;
                case "value_string": return FieldType.STRING;
                case "value_int": return FieldType.INT;
                case "value_decimal": return FieldType.DECIMAL;
                case "value_bool": return FieldType.BOOL;
            }

            return base.GetFieldType(name);
        }

        public static String GetSortField(String name)
        {
            switch (name)
            {
                case "user_attribute_id":
                case "user_id":
                case "attribution_id":
                case "value_string":
                case "value_int":
                case "value_decimal":
                case "value_display":
                case "value_bool":
                case "value_kind":
                case "visibility":
                    return name;

                default:

                    // Unlisted undotted names and null give "".
                    if (name == null || name.IndexOf('.') < 0)
                    {
                        return "";
                    }

                    return name;
            }
        }
    }
}
