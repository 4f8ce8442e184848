/*
 * Holds a brand topic identifier with no ignore setting, plus two name strings that
 * Newtonsoft.Json omits when null.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
    public class BrandTopicSlim
    {
		public virtual System.Guid topic_id { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public System.String topic_name { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public System.String name { get; set; }
    }
}
