using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A country with its code, display name and priority.
    /// </summary>
    public class CountryInfo : SDKModel
    {
        /// <summary>
        /// Gets or sets the country identifier.
        /// </summary>
        /// <value>The country identifier.</value>
        public virtual Guid country_id { get; set; }

        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public virtual int priority { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        public virtual string code { get; set; }

        /// <summary>
        /// Gets or sets the name of the country.
        /// </summary>
        /// <value>The name of the country.</value>
        public virtual string country_name { get; set; }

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
            // Both code and country_name are typed STRING; any other name is left to the base
            // model.
            switch (name)
            {
                case "country_id": return FieldType.GUID;
                case "priority": return FieldType.INT;
                case "code": return FieldType.STRING;
                case "country_name": return FieldType.STRING;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Gets the sort field.
        /// </summary>
        /// <param name="name">The name.</param>
        public static string GetSortField(string name)
        {
            // The two text fields sort on ".sort", while id and priority sort on themselves.
            switch (name)
            {
                case "country_id":
                case "priority":
                    return name;
                // For example "code" becomes "code.sort"; a caller passing "code.sort" gets the
                // same field back.
                case "code":
                case "country_name":
                    return name + ".sort";
                case "code.sort":
                case "country_name.sort":
                    return name;
                default:
                    // null or an unknown undotted name gives "", meaning unsortable.
                    if (name == null || name.IndexOf('.') < 0) return "";
                    return name;
            }
        }

    }
}
