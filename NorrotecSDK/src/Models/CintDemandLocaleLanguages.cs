using System.Collections.Generic;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Json Property for cint_locale_languages
    /// </summary>
    public class CintDemandLocaleLanguages
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandLocaleLanguages()
        {
            // Starts empty so a locale with no languages enumerates cleanly.
            languages = new List<CintDemandLocaleLanguage>();
        }

        /// <summary>
        /// Languages list
        /// </summary>
        public List<CintDemandLocaleLanguage> languages { get; set; }
    } //public class CintDemandLocaleLanguages
} // namespace Norrotec.SDK.Models
