/*
 * Carries one response to an action as a JSON data object. Its three identifiers carry no ignore
 * setting, while the answer, setting, attribution, pair and piped-answer arrays are left out by
 * Newtonsoft.Json whenever they are null.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
    public class ActionResponseSlim
    {
		public virtual Guid action_response_id { get; set; }
		
		public virtual Guid mission_response_id { get; set; }
		
		public virtual Guid action_id { get; set; }

        /// <summary>
        /// A null array is omitted from the JSON, but an empty array is not the default value, so
        /// it is still written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public ActionResponseAnswer[] answers { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Guid[] action_setting_ids { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public Guid[] matched_user_attribution_ids { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string[] action_setting_pair_ids { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public PipedActionResponse[] piped_answers { get; set; }
    }
}
