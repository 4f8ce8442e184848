using RestSharp.Deserializers;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// AI Screener Generation Result response object
    /// </summary>
    public class AIScreenerGenerationResult
    {
        /// <summary>
        /// AI screener generation results
        /// </summary>
        public List<AIScreenerGeneratorResponse> ai_screener_generation_result { get; set; }

        /// <summary>
        /// Creates an empty list so a result with no generated screeners enumerates as empty rather
        /// than null.
        /// </summary>
        public AIScreenerGenerationResult()
        {
            ai_screener_generation_result = new List<AIScreenerGeneratorResponse> { };
        }
    }
}
