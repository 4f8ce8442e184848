/*
 * Pairs a mission with its list of monadic nested-average statistics.
 */
using System.Collections.Generic;

namespace Norrotec.SDK.Models
{
    public class MonadicRatingSummary
    {
        public MissionSlim mission { get; set; }

        public List<StatsNestedAverage> monadic_stats { get; set; }
    }
}
