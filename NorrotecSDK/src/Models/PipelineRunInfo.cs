namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for pipeline_run
    /// </summary>
    public class PipelineRunInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of PipelineRunInfo
        /// </summary>
        public PipelineRunInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the pipeline_run_id for this PipelineRunInfo
        /// </summary>
        public virtual Guid pipeline_run_id { get; set; }
    
        /// <summary>
        /// Gets or sets the pipeline_id for this PipelineRunInfo
        /// </summary>
        public virtual Guid pipeline_id { get; set; }
    
        /// <summary>
        /// Gets or sets the has_error for this PipelineRunInfo
        /// </summary>
        public virtual bool has_error { get; set; }
    
        /// <summary>
        /// Gets or sets the hour_start_inclusive_utc for this PipelineRunInfo
        /// </summary>
        public virtual System.DateTime hour_start_inclusive_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the hour_end_exclusive_utc for this PipelineRunInfo
        /// </summary>
        public virtual System.DateTime hour_end_exclusive_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the process_after_utc for this PipelineRunInfo
        /// </summary>
        public virtual System.DateTime process_after_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the keep_alive_utc for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<System.DateTime> keep_alive_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the weight for this PipelineRunInfo
        /// </summary>
        public virtual int weight { get; set; }
    
        /// <summary>
        /// Gets or sets the records_found for this PipelineRunInfo
        /// </summary>
        public virtual int records_found { get; set; }
    
        /// <summary>
        /// Gets or sets the records_processed for this PipelineRunInfo
        /// </summary>
        public virtual int records_processed { get; set; }
    
        /// <summary>
        /// Gets or sets the query_mins for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<decimal> query_mins { get; set; }
    
        /// <summary>
        /// Gets or sets the persist_mins for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<decimal> persist_mins { get; set; }
    
        /// <summary>
        /// Gets or sets the duration_mins for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<decimal> duration_mins { get; set; }
    
        /// <summary>
        /// Gets or sets the last_start_utc for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<System.DateTime> last_start_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the last_stop_utc for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<System.DateTime> last_stop_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the last_success_utc for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<System.DateTime> last_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the process_tag for this PipelineRunInfo
        /// </summary>
        public virtual string process_tag { get; set; }
    
        /// <summary>
        /// Gets or sets the process_log for this PipelineRunInfo
        /// </summary>
        public virtual string process_log { get; set; }
    
        /// <summary>
        /// Gets or sets the enabled for this PipelineRunInfo
        /// </summary>
        public virtual bool enabled { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this PipelineRunInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // Field names not listed here, such as sync_success_utc and patch_utc, fall through to
            // the base model's lookup, so a new typed property needs its own case.
            switch (name)
            {
                // Both identifiers resolve as GUID so filters on them are sent as GUID values
                // rather than strings.
                case "pipeline_run_id":
                    return FieldType.GUID;
                case "pipeline_id":
                    return FieldType.GUID;
                case "has_error":
                    return FieldType.BOOL;
                case "hour_start_inclusive_utc":
                    return FieldType.DATETIME;
                case "hour_end_exclusive_utc":
                    return FieldType.DATETIME;
                case "process_after_utc":
                    return FieldType.DATETIME;
                // keep_alive_utc is nullable on the model but still reports DATETIME; the field
                // type does not signal nullability.
                case "keep_alive_utc":
                    return FieldType.DATETIME;
                case "weight":
                    return FieldType.INT;
                case "records_found":
                    return FieldType.INT;
                case "records_processed":
                    return FieldType.INT;
                // The minute counters are nullable decimals and are typed DECIMAL so fractional
                // minutes survive filtering.
                case "query_mins":
                    return FieldType.DECIMAL;
                case "persist_mins":
                    return FieldType.DECIMAL;
                case "duration_mins":
                    return FieldType.DECIMAL;
                case "last_start_utc":
                    return FieldType.DATETIME;
                case "last_stop_utc":
                    return FieldType.DATETIME;
                case "last_success_utc":
                    return FieldType.DATETIME;
                case "process_tag":
                    return FieldType.STRING;
                case "process_log":
                    return FieldType.STRING;
                case "enabled":
                    return FieldType.BOOL;
                default:
                    return base.GetFieldType(name);
            }
        }

        /// <summary>
        /// Takes a filed name and returns a name able to be used for server side sorting.
        /// Callers may use this to invoke GetOrderBy()
        /// </summary>
        /// <param name="name">The filed name request can be sorted on"/></param>
        /// <returns>A safe field name to be sent for sorting</returns>
        public static string GetSortField(string name)
        {
            // Only names listed here pass through unchanged; any other plain name returns an empty
            // string, which callers should treat as "no sort".
            switch (name)
            {
                // sync_success_utc and patch_utc are absent from this list, so sorting on them
                // returns an empty string.
                case "pipeline_run_id":
                case "pipeline_id":
                case "process_tag":
                case "process_log":
                case "has_error":
                case "hour_start_inclusive_utc":
                case "hour_end_exclusive_utc":
                case "process_after_utc":
                case "records_processed":
                case "keep_alive_utc":
                case "last_start_utc":
                case "weight":
                case "records_found":
                case "duration_mins":
                case "last_stop_utc":
                case "query_mins":
                case "persist_mins":
                case "last_success_utc":
                case "enabled":
                    return name;
                default:
                    // A dotted name such as a nested path or a "field.keyword" form is passed
                    // through unchecked, so whitelisting applies only to plain names.
                    if (null != name && name.IndexOf('.') >= 0)
                        return name;

                    // An empty string, not null, signals an unsortable field; a null name also
                    // ends here.
                    return "";
            }
        }
        
#region "Nested Values"

#endregion
    }
}
