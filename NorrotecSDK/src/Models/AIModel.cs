using RestSharp.Deserializers;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// AI Model response object
    /// </summary>
    public class AIModel
    {
        /// <summary>
        /// Model name
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Model value
        /// </summary>
        public int value { get; set; }
    }
}
