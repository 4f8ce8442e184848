using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Json property for cint_locale_country
    /// </summary>
    public class CintDemandLocaleCountry
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandLocaleCountry()
        {
        }

        /// <summary>
        /// country code
        /// </summary>
        public string country_code { get; set; }

        /// <summary>
        /// country name
        /// </summary>
        public string country_name { get; set; }
    } //public class CintDemandLocaleCountry
} // namespace Norrotec.SDK.Models
