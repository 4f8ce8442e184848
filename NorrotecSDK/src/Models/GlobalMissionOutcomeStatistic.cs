using RestSharp.Deserializers;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// List of Mission Outcome stats
    /// </summary>
    public class GlobalMissionOutcomeStatistic : GlobalMissionOutcomeStatisticInfo
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public GlobalMissionOutcomeStatistic()
        {
        }

    } //public class GlobalMissionOutcomeStatistic : GlobalMissionOutcomeStatisticInfo
} // namespace Norrotec.SDK.Models
