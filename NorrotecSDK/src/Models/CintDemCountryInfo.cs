using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of supported country records for International Cint Demand Respondent Feasibility requests
    /// </summary>
    public class CintDemCountryInfo : SDKModel
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemCountryInfo()
        {
        }

        /// <summary>
        /// PK of the Cint Demand country table
        /// </summary>
        public virtual System.Guid cint_dem_country_id { get; set; }
        /// <summary>
        /// ID of the country in Cint's system. We will use this to populate the input fields in the Cint API for temporarily until the call works by the ISO country code
        /// </summary>
        public virtual System.Int32 cint_indentifier { get; set; }
        /// <summary>
        /// ISO Country code of the country (eg: US,IN)
        /// </summary>
        public virtual System.String cint_country_code { get; set; }
        /// <summary>
        /// Name of the Country
        /// </summary>
        public virtual System.String cint_country_name { get; set; }
        /// <summary>
        /// Timestamp of when this row was last synced from the Cint API
        /// </summary>
        public virtual System.DateTime sync_time_utc { get; set; }
        /// <summary>
        /// The two nullable timestamps are neither typed below nor accepted as sort fields.
        /// </summary>
        public virtual System.DateTime? sync_success_utc { get; set; }
        public virtual System.DateTime? patch_utc { get; set; }
        /// <summary>
        /// cint_indentifier is typed INT to match its Int32 property.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch(name)
            {
                case "cint_dem_country_id": return FieldType.GUID;
                case "cint_indentifier": return FieldType.INT;
                case "cint_country_code": return FieldType.STRING;
                case "cint_country_name": return FieldType.STRING;
                case "sync_time_utc": return FieldType.DATETIME;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Only the country name maps to a ".sort" key; the code is sorted on directly.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch(name)
            {
                case "cint_country_name":
                    return name + ".sort";
                case "cint_dem_country_id":
                case "cint_indentifier":
                case "cint_country_code":
                case "cint_country_name.sort":
                case "sync_time_utc":
                    return name;
                default:
                    // Unlisted names without a dot, and null, give an empty string; dotted names
                    // pass through.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }
    } //public class CintDemCountryInfo : SDKModel
} // namespace Norrotec.SDK.Models
