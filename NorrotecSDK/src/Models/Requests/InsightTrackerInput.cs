/*
 * Input for an insight tracker query, holding named groups of mission ids, query filters and a
 * flag for including a stat test.
 */
using System;
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    public class InsightTrackerInput
    {
        public InsightTrackerInput()
        {
            // Only query_filters starts as an empty list, so wave_groups stays null until it is
            // assigned.
            query_filters = new List<QueryFilterEntry>();
        }

        public List<WaveGroup> wave_groups { get; set; }

        public List<QueryFilterEntry> query_filters { get; set; }

        public bool include_stat_test { get; set; }
    }

    public class WaveGroup
    {
        public Guid group_id { get; set; }

        public string group_name { get; set; }

        public List<Guid> mission_ids { get; set; }
    }
}
