using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Pairs two cost tiers: cost_tier_left_ammount units of the left tier correspond to
    /// cost_tier_right_ammount units of the right tier, as the field names pair them.
    /// </summary>
    public class CostTierConversionInfo: SDKModel
    {
        /// <summary>
        /// Gets or sets the cost tier conversion identifier.
        /// </summary>
        /// <value>The cost tier conversion identifier.</value>
        public virtual Guid cost_tier_conversion_id { get; set; }

        /// <summary>
        /// Gets or sets the cost tier id left.
        /// </summary>
        /// <value>The cost tier id left.</value>
        public virtual Guid cost_tier_id_left { get; set; }

        /// <summary>
        /// Gets or sets the cost tier id right.
        /// </summary>
        /// <value>The cost tier id right.</value>
        public virtual Guid cost_tier_id_right { get; set; }

        /// <summary>
        /// Gets or sets the cost tier left ammount.
        /// </summary>
        /// <value>The cost tier left ammount.</value>
        public virtual int cost_tier_left_ammount { get; set; }

        /// <summary>
        /// Gets or sets the cost tier right ammount.
        /// </summary>
        /// <value>The cost tier right ammount.</value>
        public virtual int cost_tier_right_ammount { get; set; }

        /// <summary>
        /// Gets or sets the name of the cost tier conversion name.
        /// </summary>
        /// <value>The name of the cost tier conversion name.</value>
        public virtual string cost_tier_conversion_name { get; set; }

        /// <summary>
        /// Gets or sets the retired utc date
        /// </summary>
        /// <value>The retired utc.</value>
        public virtual DateTime? retired_utc { get; set; }

        /// <summary>
        /// Gets or sets the created_utc.
        /// </summary>
        /// <value>The created_utc</value>
        public DateTime created_utc { get; set; }

        /// <summary>
        /// Gets or sets the cost_tier_left_name.
        /// </summary>
        /// <value>The cost_tier_left_name</value>
        public string cost_tier_left_name { get; set; }

        /// <summary>
        /// Gets or sets the cost_tier_right_name.
        /// </summary>
        /// <value>The cost_tier_right_name</value>
        public string cost_tier_right_name { get; set; }

        /// <summary>
        /// Gets or sets the sync_success_utc.
        /// </summary>
        /// <value>The sync_success_utc</value>
        public virtual DateTime? sync_success_utc { get; set; }

        /// <summary>
        /// Gets or sets the patch_utc.
        /// </summary>
        /// <value>The patch_utc</value>
        public virtual DateTime? patch_utc { get; set; }

        /// <summary>
        /// determine field type by name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override FieldType GetFieldType(string name)
        {
            // Only the fields listed here get a type of their own; the name and sync fields fall
            // through to the base model.
            switch (name)
            {
                // The cost tier ids and amounts are typed as GUID and INT so that query values are
                // parsed as those types.
                case "cost_tier_conversion_id": return FieldType.GUID;
                case "cost_tier_id_left": return FieldType.GUID;
                case "cost_tier_id_right": return FieldType.GUID;
                case "cost_tier_left_ammount": return FieldType.INT;
                case "cost_tier_right_ammount": return FieldType.INT;
                case "cost_tier_conversion_name": return FieldType.STRING;
                // retired_utc is nullable, so a query on it may match records that have no
                // retirement date.
                case "retired_utc": return FieldType.DATETIME;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Gets the sort field.
        /// </summary>
        /// <param name="name">The name.</param>
        public static string GetSortField(string name)
        {
            // Maps a requested sort name to the indexed field to sort on; an empty string means
            // the name cannot be sorted.
            switch (name)
            {
                case "cost_tier_conversion_id":
                case "cost_tier_id_left":
                case "cost_tier_id_right":
                case "cost_tier_left_ammount":
                case "cost_tier_right_ammount":
                case "retired_utc":
                case "created_utc":
                    return name;
                // A name that already carries the ".sort" suffix is passed through, so calling
                // this twice gives the same result.
                case "cost_tier_conversion_name.sort":
                    return name;
                // The conversion name is sorted on its ".sort" sub-field, for example
                // "cost_tier_conversion_name" becomes "cost_tier_conversion_name.sort".
                case "cost_tier_conversion_name":
                    return name + ".sort";
                // The joined tier names are sorted on ".keyword" rather than ".sort", so the
                // suffix differs by field.
                case "cost_tier_left_name":
                case "cost_tier_right_name":
                    return name + ".keyword";
                default:
                    // Unknown plain names and null give "", while any dotted name is passed
                    // through unchecked, for example "x.y" stays "x.y".
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
