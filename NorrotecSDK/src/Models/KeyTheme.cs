using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// One theme with its recap and its learnings; key_learnings stays null unless set.
    /// </summary>
    public class KeyTheme
    {
        /// <summary>
        /// Key theme
        /// </summary>
        public string theme { get; set; }

        /// <summary>
        /// Key theme recap
        /// </summary>
        public string recap { get; set; }

        /// <summary>
        /// Key learnings for a key theme
        /// </summary>
        public List<KeyLearning> key_learnings { get; set; }
    }
}
