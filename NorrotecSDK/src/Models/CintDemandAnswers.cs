using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Data container to post the Answers for Cint Demand Questions
    /// </summary>
    public class CintDemandAnswers
    {
        /// <summary>
        /// Starts with an empty dictionary so answers can be added per locale straight away.
        /// </summary>
        public CintDemandAnswers()
        {
            // Keyed by locale, each holding the answer list for that locale.
            localed_answers = new Dictionary<string, List<CintDemandAnswerDetail>>();
        }

        /// <summary>
        /// save the answers to a dictionary with the key as the locale and value as list of answers
        /// </summary>
        public Dictionary<string, List<CintDemandAnswerDetail>> localed_answers { get; set; }
    }
}
