/*
 * Implements ITarget as a group id and name plus query filters, with two flags named for OR
 * combination.
 */
namespace Norrotec.SDK.Models {
    public class StepTarget : ITarget {
        public bool group_is_or { get; set; }
        public System.Nullable<System.Guid> group_id { get; set; }
        public string group_name { get; set; }
        public QueryFilterEntryAnswer[] query_filters { get; set; }
        public bool query_filters_is_or { get; set; }
    }
}
