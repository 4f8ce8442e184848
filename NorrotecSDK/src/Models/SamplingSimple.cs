/*
 * A trimmed sampling summary for JSON. Core fields carry no ignore setting, while the cover,
 * recruitment status and response identifier are written only when set.
 */
using Newtonsoft.Json;
using System;

namespace Norrotec.SDK.Models
{
    public class SamplingSimple
    {
		public virtual System.Guid sampling_id { get; set; }
		public virtual string sampling_title { get; set; }
		public virtual System.Nullable<System.DateTime> launched_utc { get; set; }
		public virtual System.Nullable<System.DateTime> deadline_utc { get; set; }
		public virtual SamplingStatus sampling_status { get; set; }
		public virtual string sampling_description_public { get; set; }
		public virtual string public_url { get; set; }
		public virtual int participants_max { get; set; }
		public virtual int points { get; set; }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public AssetData cover { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public RecruitmentStatus recruitment_status { get; set; }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public System.Nullable<System.Guid> mission_response_id { get; set; }

        /// <summary>Use this method to pre-process a list of sort fields, and provide only valid ones.</summary>
        public FieldType GetFieldType(string name)
        {
            // Not an override, because this class does not derive from SDKModel. It builds a new
            // Sampling on each call and returns that object's answer, so lookups follow Sampling's
            // field list.
            return new Sampling().GetFieldType(name);
        }
    }
}
