using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Cint country access
    /// </summary>
    public class CintDemCountry : CintDemCountryInfo
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public CintDemCountry()
        {
        }

    } // public class CintDemCountry : CintDemCountryInfo
} // namespace Norrotec.SDK.Models
