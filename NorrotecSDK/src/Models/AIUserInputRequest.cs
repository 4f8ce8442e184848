using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Request body carrying the processing status and the research objective prompt.
    /// </summary>
    public class AIUserInputRequest
    {
        /// <summary>
        /// AI processing status request
        /// </summary>
        public AIProcessingStatus ai_processing_status { get; set; }

        /// <summary>
        /// User's request prompt
        /// </summary>
        public string reserch_objective { get; set; }
    }
}
