using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Common fields for Brand to CintCountry relationships.
    /// </summary>
    public class BrandCintCountryInfo : SDKModel
    {
        /// <summary>
        /// The unqiue identifier.
        /// </summary>
        public virtual System.Guid brand_cint_country_id { get; set; }

        /// <summary>
        /// The brand that the Cint Country is assigned to.
        /// </summary>
        public virtual System.Guid brand_id { get; set; }

        /// <summary>
        /// The Primary key of the CintCountry.
        /// </summary>
        public virtual System.Guid cint_country_id { get; set; }

        /// <summary>
        /// The Name of the CintCountry.
        /// </summary>
        public string cint_country_name { get; set; }

        /// <summary>
        /// Nested country object; it can be sorted on but has no type entry.
        /// </summary>
        public CintCountry cint_country { get; set; }

        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }

        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        /// <summary>
        /// Only the identifier fields are typed here; cint_country_name and cint_country fall
        /// through to the base model.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "brand_cint_country_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "cint_country_id": return FieldType.GUID;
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
            // cint_country_name is sorted through ".sort"; unmatched names reach the dotted-path
            // check after the switch, which also handles null.
            switch (name)
            {
                case "cint_country_name":
                    return name + ".sort";
                case "brand_cint_country_id":
                case "brand_id":
                case "cint_country_id":
                case "cint_country_name.sort":
                case "cint_country":
                    return name;
            }
            
            if (name != null && name.IndexOf('.') >= 0) return name;
            return "";
        }
    }
}
