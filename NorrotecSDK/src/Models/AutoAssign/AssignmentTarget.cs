/*
 * Implements ITarget; group_id may be null, and group_is_or and query_filters_is_or are plain
 * flags that are false unless set.
 */
using System;

namespace Norrotec.SDK.Models.AutoAssign
{
    public class AssignmentTarget : ITarget
    {
        public Guid? group_id { get; set; }
        public bool group_is_or { get; set; }
        public string group_name { get; set; }
        public QueryFilterEntryAnswer[] query_filters { get; set; }
        public bool query_filters_is_or { get; set; }
    }
}
