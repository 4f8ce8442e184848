using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// One learning with its supporting quotes; quotes stays null unless set.
    /// </summary>
    public class KeyLearning
    {
        /// <summary>
        /// Learnings
        /// </summary>
        public string learnings { get; set; }

        /// <summary>
        /// Quote/Examples that belongs to the key learning
        /// </summary>
        public List<Quote> quotes { get; set; }
    }
}
