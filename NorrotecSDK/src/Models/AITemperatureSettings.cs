using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// AI Temperature Settings response object
    /// </summary>
    public class AITemperatureSettings
    {
        /// <summary>
        /// Screener generator
        /// </summary>
        public decimal screener_generator { get; set; } = 0.4m;

        /// <summary>
        /// Survery summary generator
        /// </summary>
        public decimal survery_summary_generator { get; set; } = 0.4m;


        /// <summary>
        /// Standalone VOE summary generator
        /// </summary>
        public decimal voe_standalone_summary_generator { get; set; } = 0.4m;

        /// <summary>
        /// Standalone TOE summary generator
        /// </summary>
        public decimal toe_standalone_summary_generator { get; set; } = 0.4m;

        /// <summary>
        /// TOE within a survey summary generator
        /// </summary>
        public decimal toe_within_survey_summary_generator { get; set; } = 0.4m;
    }
}
