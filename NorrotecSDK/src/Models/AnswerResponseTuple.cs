/*
 * Holds one answer keyed to its action, brand, mission response, action response and user, with
 * optional profile, completion time, age group, variant and spam summary data.
 */
using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    public class AnswerResponseTuple
    {
        /// <summary>
        /// Sets nothing, so every Guid starts as Guid.Empty, and arrays and object references stay
        /// null until assigned.
        /// </summary>
        public AnswerResponseTuple()
        {
        }
        public virtual Guid answer_id { get; set; }
        public virtual Guid action_id { get; set; }
        public virtual Guid brand_id { get; set; }
        public virtual Guid mission_response_id { get; set; }
        public virtual Guid action_response_id { get; set; }
        public virtual Guid[] action_setting_ids { get; set; }
        public virtual Guid[] matched_user_attribution_ids { get; set; }
        public virtual Guid user_id { get; set; }
        public bool is_trimmed { get; set; }
        public virtual UserProfile user_profile { get; set; }
        public virtual DateTime? completed_utc { get; set; }
        public virtual Guid? age_group_id { get; set; }
        public virtual Guid? monadic_variant_id { get; set; }
        public string[] action_setting_pair_ids { get; set; }
        public int? maxdiff_permutation_id { get; set; }
        public SpamSummary mission_response_spam_summary { get; set; }
    }
}
