using RestSharp.Deserializers;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// AI Model max token limit response object
    /// </summary>
    public class AIModelMaxTokenLimit
    {
        /// <summary>
        /// Models
        /// </summary>
        public Dictionary<string, int> models { get; set; }

        /// <summary>
        /// Starts with an empty dictionary so callers can read models without a null check.
        /// </summary>
        public AIModelMaxTokenLimit()
        {
            models = new Dictionary<string, int> { };
        }
    }
}
