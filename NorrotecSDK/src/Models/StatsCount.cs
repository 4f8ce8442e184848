/*
 * Pairs a name with an integer count, forming a simple named tally.
 */
namespace Norrotec.SDK.Models {
    public class StatsCount {
        public int count { get; set; }
        public string name { get; set; }
    }
}
