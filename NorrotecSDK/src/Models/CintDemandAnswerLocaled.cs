using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// This class is Used to construct the answer format
    /// </summary>
    internal class CintDemandAnswerLocaled
    {
        /// <summary>
        /// One locale and its answer text.
        /// </summary>
        public string locale { get; set; }

        public string answer { get; set; }
    }
}
