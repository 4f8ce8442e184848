using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Contains Cint demand locale records
    /// </summary>
    public class CintDemandLocale : CintDemandLocaleInfo
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandLocale()
        {
        }

    } //public class CintDemandLocale : CintDemandLocaleInfo
} // namespace Norrotec.SDK.Models
