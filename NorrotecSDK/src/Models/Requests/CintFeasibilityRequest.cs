/*
 * Integer inputs (incidence rate, interview length, country, limit and field period) plus a list
 * of CintQuotaGroup entries that is null until set.
 */
using System.Collections.Generic;

namespace Norrotec.SDK.Models.Requests
{
    public class CintFeasibilityRequest
    {
        public int incidence_rate { get; set; }
        public int length_of_interview { get; set; }
        public int country_id { get; set; }
        public int limit { get; set; }
        public int field_period { get; set; }
        public List<CintQuotaGroup> quota_groups { get; set; }
    }
}
