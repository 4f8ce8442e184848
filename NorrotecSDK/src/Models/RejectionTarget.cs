/*
 * Groups answer filters under an optional group id and name, with flags choosing OR instead of
 * AND.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class RejectionTarget : ITarget
    {
        public bool group_is_or { get; set; }
        public Guid? group_id { get; set; }
        public string group_name { get; set; }
        public QueryFilterEntryAnswer[] query_filters { get; set; }
        public bool query_filters_is_or { get; set; }
    }
}
