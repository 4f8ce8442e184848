/*
 * One split entry: a count and decimal percentage labelled by item, key and description.
 */
namespace Norrotec.SDK.Models {
    public class StatsSplit {

        public int count { get; set; }
        public string item { get; set; }
        public string key { get; set; }
        public decimal percentage { get; set; }
        public string description { get; set; }
    }
}
