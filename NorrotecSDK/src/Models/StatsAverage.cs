/*
 * Holds a mean value paired with an integer count.
 */
namespace Norrotec.SDK.Models {
    public class StatsAverage {
        public double mean { get; set; }
        public int count { get; set; }
    }
}
