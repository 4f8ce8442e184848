/*
 * Flat record of one action response, holding mission, action, response and user ids, optional
 * deleted, updated and completed times, setting id lists, an is_trimmed flag, an optional monadic
 * variant, response values as strings and asset ids. It has no base class and no lookups.
 */
using System;

namespace Norrotec.SDK.Models
{
    public class PipedActionResponse
    {
        public Guid mission_id { get; set; }
        public Guid action_id { get; set; }
        public Guid action_response_id { get; set; }
        public Nullable<DateTime> deleted_utc { get; set; }
        public Nullable<DateTime> updated_utc { get; set; }
        public Nullable<DateTime> completed_utc { get; set; }
        public Guid[] action_setting_ids { get; set; }
        public string[] action_setting_pair_ids { get; set; }
        public Guid user_id { get; set; }
        public bool is_trimmed { get; set; }
        public Nullable<Guid> monadic_variant_id { get; set; }
        public string[] response_values { get; set; }
        public Guid[] asset_ids { get; set; }
    }
}
