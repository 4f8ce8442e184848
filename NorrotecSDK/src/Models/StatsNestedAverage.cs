/*
 * Holds one average (id, decimal mean, count and group id) together with child averages of the
 * same type and four lists of GUIDs, so averages can nest into a tree of any depth.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models {
    public class StatsNestedAverage {
        /// <summary>
        /// Every list starts empty rather than null, so callers can add to them at once; the public
        /// setters can still replace them.
        /// </summary>
        public StatsNestedAverage() {
            stats = new List<StatsNestedAverage>();
            ninetyfive_percent_confidence_variants = new List<Guid>();
            ninety_percent_confidence_variants = new List<Guid>();
            top2_ninetyfive_percent_confidence_variants = new List<Guid>();
            top2_ninety_percent_confidence_variants = new List<Guid>();
        }

        public string id { get; set; }
        public decimal mean { get; set; }
        public int count { get; set; }
        public string average_group_id { get; set; }
        public List<StatsNestedAverage> stats { get; set; }
        public List<Guid> ninetyfive_percent_confidence_variants { get; set; }
        public List<Guid> ninety_percent_confidence_variants { get; set; }
        public List<Guid> top2_ninetyfive_percent_confidence_variants { get; set; }
        public List<Guid> top2_ninety_percent_confidence_variants { get; set; }
    }
}
