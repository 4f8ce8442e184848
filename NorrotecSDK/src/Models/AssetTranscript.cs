using System;
using Newtonsoft.Json;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Full transcript record; the transcript text and the language-processing fields live only
    /// here.
    /// </summary>
    public class AssetTranscript : AssetTranscriptInfo
    {
        /// <summary>
        /// The full transcript of the Asset
        /// only populated if the request was made on GroupId
        /// </summary>
        [JsonProperty]
        public virtual string phrases_json { get; set; }
        /// <summary>
        /// These two fields are typed in AssetTranscriptInfo.GetFieldType even though they are
        /// declared on this subclass.
        /// </summary>
        public virtual Nullable<System.DateTime> language_processed_utc { get; set; }
        public virtual Nullable<int> language_attempts { get; set; }
    }
}
