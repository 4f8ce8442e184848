/*
 * Describes one distribution bucket by identifier, percentage and count, with its StatsSplit
 * entries and a string-to-int map.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models {
    public class StatsNestedSplit {
        
        /// <summary>
        /// Both collections start empty, not null.
        /// </summary>
        public StatsNestedSplit() {
            this.stats = new List<StatsSplit>();
            this.value_stats = new Dictionary<string, int>();
        }

        public decimal distribution_percentage { get; set; }
        public int distribution_count { get; set; }
        public String identifier { get; set; }
        public List<StatsSplit> stats { get; set; }
        public Dictionary<string, int> value_stats { get; set; }
    }
}
