using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A cost tier with its name and kind; configs come from CostTierBase.
    /// </summary>
    public class CostTierInfo : CostTierBase
    {
        /// <summary>
        /// Gets or sets the cost tier identifier.
        /// </summary>
        /// <value>The cost tier identifier.</value>
        public virtual Guid cost_tier_id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string name { get; set; }

        /// <summary>
        /// Gets or sets the cost tier kind.
        /// </summary>
        /// <value>The cost tier kind.</value>
        public virtual CostTierKind cost_tier_kind { get; set; }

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
            // cost_tier_kind is an enum but is typed INT, so queries compare it by its numeric
            // value.
            switch (name)
            {
                case "cost_tier_id": return FieldType.GUID;
                case "name": return FieldType.STRING;
                case "cost_tier_kind": return FieldType.INT;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Gets the sort field.
        /// </summary>
        /// <param name="name">The name.</param>
        public static string GetSortField(string name)
        {
            // Sort names that are listed are returned as given; "name" is sorted on its ".sort"
            // sub-field.
            switch (name)
            {
                case "cost_tier_id":
                case "name.sort":
                case "cost_tier_kind":
                    return name;
                case "name":
                    return name + ".sort";
                default:
                    // null or an unlisted undotted name gives "", which means no sort; dotted
                    // names pass through.
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }
    }
}
