using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Base data model class containing limited fields used to identify a the Attribution.
    /// </summary>
    /// <seealso cref="Attribution"/>
    public class AttributionInfo : SDKModel
    {
        /// <summary>
        /// Classification dimension record, scoped by an optional brand.
        /// </summary>
        public virtual System.Guid attribution_id { get; set; }
        public virtual Nullable<System.Guid> brand_id { get; set; }
        public virtual string name_display { get; set; }
        public virtual string code { get; set; }
        public virtual ValueKind value_kind { get; set; }
        public virtual Visibility visibility { get; set; }
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "attribution_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "name_display": return FieldType.STRING;
                case "code": return FieldType.STRING;
                case "value_kind": return FieldType.INT;
                case "visibility": return FieldType.INT;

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
            // name_display is sorted through its ".sort" subfield; the other listed names pass
            // through unchanged, dotted paths pass through, and null or any other name becomes "".
            switch (name)
            {
                case "name_display":
                    // For example "name_display" becomes "name_display.sort".
                    return name + ".sort";
                case "attribution_id":
                case "brand_id":
                case "name_display.sort":
                case "code":
                case "value_kind":
                case "visibility":
                    return name;
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
