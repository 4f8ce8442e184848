using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// array of country/language locale records for international Cint Demand respondents.
    /// </summary>
    public class CintDemandLocaleInfo : SDKModel
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandLocaleInfo()
        {
        }

        /// <summary>
        /// PK.
        /// </summary>
        public virtual System.Guid cint_demand_locale_id { get; set; }
        /// <summary>
        /// 2 digit ISO country code
        /// </summary>
        public virtual System.String cint_demand_country_code { get; set; }
        /// <summary>
        /// Holds the raw JSON value for cint_locale_country
        /// </summary>
        [JsonIgnore]
        public virtual System.String cint_demand_locale_country_json { get; set; }
        /// <summary>
        /// Holds the raw JSON value of cint_locale_languages
        /// </summary>
        [JsonIgnore]
        public virtual System.String cint_demand_locale_languages_json { get; set; }
        /// <summary>
        /// Timestamp of when this row was last synced from the Cint API
        /// </summary>
        public virtual System.DateTime sync_time_utc { get; set; }
        /// <summary>
        /// Parsed forms of the two JSON columns above; only these are serialized because the raw
        /// columns are JsonIgnore.
        /// </summary>
        public CintDemandLocaleCountry cint_demand_locale_country { get; set; }
        public CintDemandLocaleLanguages cint_demand_locale_languages { get; set; }

        /// <summary>
        /// These timestamps are neither typed nor sortable below.
        /// </summary>
        public virtual DateTime? sync_success_utc { get; set; }
        public virtual DateTime? patch_utc { get; set; }
        /// <summary>
        /// The raw JSON columns are typed STRING even though they are excluded from JSON output.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "cint_demand_locale_id": return FieldType.GUID;
                case "cint_demand_country_code": return FieldType.STRING;
                case "cint_demand_locale_country_json": return FieldType.STRING;
                case "cint_demand_locale_languages_json": return FieldType.STRING;
                case "sync_time_utc": return FieldType.DATETIME;
                default: return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Only the country code gains a ".sort" key; the listed fields, including the parsed
        /// objects, pass through unchanged.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                case "cint_demand_country_code":
                    return name + ".sort";
                case "cint_demand_locale_id":
                case "cint_demand_country_code.sort":
                case "cint_demand_locale_country_json":
                case "cint_demand_locale_languages_json":
                case "sync_time_utc":
                case "cint_demand_locale_country":
                case "cint_demand_locale_languages":
                    return name;
                default:
                    // Unlisted names without a dot give an empty string; null also gives an empty
                    // string.
                    return name == null || name.IndexOf('.') < 0 ? "" : name;
            }
        }
    } //public class CintDemandLocaleInfo : SDKModel
} // namespace Norrotec.SDK.Models
