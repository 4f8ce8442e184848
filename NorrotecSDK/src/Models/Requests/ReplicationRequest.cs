/*
 * Names a tenant code and an entity name with an optional sync-success UTC window, either bound of
 * which may be null.
 */
using System;

namespace Norrotec.SDK.Models.Requests
{
    public class ReplicationRequest
    {
        public string tenant_code { get; set; }
        public string entity_name { get; set; }
        public DateTime? sync_success_utc_begin_inclusive { get; set; }
        public DateTime? sync_success_utc_end_inclusive { get; set; }
    }
}
