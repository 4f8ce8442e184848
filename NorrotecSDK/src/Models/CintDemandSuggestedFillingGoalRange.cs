using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Suggested range of time it will take Cint to fill survey
    /// </summary>
    public class CintDemandSuggestedFillingGoalRange
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public CintDemandSuggestedFillingGoalRange()
        {
        }

        /// <summary>
        /// Minimum hours to complete the mission
        /// </summary>
        public int min { get; set; }

        /// <summary>
        /// Maximum hours to complete the mission
        /// </summary>
        public int max { get; set; }
    } // public class CintDemandSuggestedFillingGoalRange
} // namespace Norrotec.SDK.Models
