using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// One language for a locale; is_preferred marks the preferred one among several.
    /// </summary>
    public class CintDemandLocaleLanguage
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public CintDemandLocaleLanguage()
        {
        }

        /// <summary>
        /// language code
        /// </summary>
        public string language_code { get; set; }

        /// <summary>
        /// language name
        /// </summary>
        public string language_name { get; set; }

        /// <summary>
        /// is preferred
        /// </summary>
        public bool is_preferred { get; set; }
    } //public class CintDemandLocaleLanguage
} // namespace Norrotec.SDK.Models
