using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Base data model class containing limited fields used to identify a the Asset Transcription.
    /// </summary>
    /// <seealso cref="AssetTranscript"/>      
    public class AssetTranscriptInfo : SDKModel
    {
        /// <summary>
        /// The unique identifier for the transcription
        /// </summary>
        public virtual System.Guid asset_transcript_id { get; set; }
        public virtual System.Guid brand_id { get; set; }
        /// <summary>
        /// The unique identifier for the asset
        /// </summary>
        public virtual System.Guid asset_id { get; set; }
        /// <summary>
        /// Flag used to initiate requesting the transcription on the correct server infrastructure
        /// </summary>
        public virtual bool should_process_transcription { get; set; }
        /// <summary>
        /// Indicates the Transcription request experienced an error
        /// </summary>
        public virtual bool has_error { get; set; }
        /// <summary>
        /// A flag indicating that Norrotec was notified that Transcription completed
        /// </summary>
        public virtual bool notified_complete_transcribe { get; set; }
        /// <summary>
        /// The number of times Norrotec requested the transcription from Sonix
        /// </summary>
        public virtual int request_attempts { get; set; }
        /// <summary>
        /// The DateTime Norrotec requested the transcription from Sonix
        /// </summary>
        public virtual Nullable<System.DateTime> requested_utc { get; set; }
        /// <summary>
        /// The DateTime the this transcription was updated
        /// </summary>
        public virtual Nullable<System.DateTime> status_utc { get; set; }
        /// <summary>
        /// The DateTime Transcription Completed signal or Poll request was received 
        /// </summary>
        public virtual Nullable<System.DateTime> transcribe_completed_utc { get; set; }
        /// <summary>
        /// The unique identifier used by the third party transcription service
        /// </summary>
        public virtual string external_transcription_id { get; set; }
        /// <summary>
        /// The status of the transcription reported by the thrid party transcription service
        /// </summary>
        public virtual string transcription_status { get; set; }
        /// <summary>
        /// The history log of the transcription from the time Norrotec requests it to the time Norrotec receives it.
        /// </summary>
        public virtual string process_log { get; set; }

        public virtual Nullable<decimal> video_duration { get; set; }

        /// <summary>
        /// search_phrase and phrases are not typed in GetFieldType, so the base model resolves
        /// them.
        /// </summary>
        public string search_phrase { get; set; }

        public PhraseDetail[] phrases { get; set; }

        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        /// <summary>
        /// Also types phrases_json and the language fields of the AssetTranscript subclass, so
        /// filters on those names work from the base type.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                case "asset_transcript_id": return FieldType.GUID;
                case "brand_id": return FieldType.GUID;
                case "asset_id": return FieldType.GUID;
                case "should_process_transcription": return FieldType.BOOL;
                case "has_error": return FieldType.BOOL;
                case "notified_complete_transcribe": return FieldType.BOOL;
                case "request_attempts": return FieldType.INT;
                case "requested_utc": return FieldType.DATETIME;
                case "status_utc": return FieldType.DATETIME;
                case "transcribe_completed_utc": return FieldType.DATETIME;
                case "external_transcription_id": return FieldType.STRING;
                case "transcription_status": return FieldType.STRING;
                case "process_log": return FieldType.STRING;
                case "phrases_json": return FieldType.STRING;
                case "video_duration": return FieldType.DECIMAL;
                case "language_processed_utc": return FieldType.DATETIME;
                case "language_attempts": return FieldType.INT;

                default: return base.GetFieldType(name);
            }
        }
        /// <summary>
        /// Ensures a sortstring has an accepted value.
        /// </summary>
        /// <param name="name">The propose sorting string.</param>
        /// <returns>The input value for accepted sortstrings or an empty string.</returns>
        public static string GetSortField(string name)
        {
            // search_phrase is sorted through its ".keyword" subfield, for example "search_phrase"
            // becomes "search_phrase.keyword"; listed names pass through unchanged, dotted paths
            // pass through as is, and null or any other name becomes "".
            switch (name)
            {
                case "search_phrase":
                    // Passing "search_phrase.keyword" directly also works, because the dotted-path
                    // rule in the default branch lets it through.
                    return name + ".keyword";
                case "requested_utc":
                case "asset_transcript_id":
                case "brand_id":
                case "asset_id":
                case "should_process_transcription":
                case "notified_complete_transcribe":
                case "has_error":
                case "request_attempts":
                case "status_utc":
                case "transcribe_completed_utc":
                case "external_transcription_id":
                case "transcription_status":
                case "process_log":
                case "phrases_json":
                case "video_duration":
                case "language_processed_utc":
                case "language_attempts":
                case "phrases":
                    return name;
                default:
                    if (name != null && name.IndexOf('.') >= 0) return name;
                    return "";
            }
        }
    }
}
