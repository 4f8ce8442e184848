using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Suggested price and filling time for a Cint request
    /// </summary>
    public class CintDemandFeasibility
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandFeasibility()
        {
        }

        /// <summary>
        /// Suggested price info
        /// </summary>
        public CintDemandSuggestedPrice suggested_price { get; set; }

        /// <summary>
        /// Suggested time for to allow mission to fill
        /// </summary>
        public CintDemandSuggestedFillingGoalRange suggested_filling_goal_range { get; set; }
        /// <summary>
        /// Stays null unless the response carries profiles.
        /// </summary>
        public List<CintDemProfile> profiles { get; set; }
    } // public class CintDemandFeasibility
} // namespace Norrotec.SDK.Models
