using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Suggested CPI for a Cint request
    /// </summary>
    public class CintDemandSuggestedPrice
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandSuggestedPrice()
        {
        }

        /// <summary>
        /// CPI that Cint believes would be a good price to use.
        /// </summary>
        public string value { get; set; }

        /// <summary>
        /// Code of the currency in which the CPI is priced (ex. USD)
        /// </summary>
        public string currency_code { get; set; }

        /// <summary>
        /// Number of decimals that are significant for this currency
        /// </summary>
        public int currency_scale { get; set; }
    } // public class CintDemandSuggestedPrice
} // namespace Norrotec.SDK.Models
