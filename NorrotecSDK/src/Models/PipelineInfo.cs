namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for pipeline
    /// </summary>
    public class PipelineInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of PipelineInfo
        /// </summary>
        public PipelineInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the pipeline_id for this PipelineInfo
        /// </summary>
        public virtual Guid pipeline_id { get; set; }
    
        /// <summary>
        /// Gets or sets the enabled for this PipelineInfo
        /// </summary>
        public virtual bool enabled { get; set; }
    
        /// <summary>
        /// Gets or sets the name for this PipelineInfo
        /// </summary>
        public virtual string name { get; set; }
    
        /// <summary>
        /// Gets or sets the entity for this PipelineInfo
        /// </summary>
        public virtual string entity { get; set; }
    
        /// <summary>
        /// Gets or sets the replace_sink_records for this PipelineInfo
        /// </summary>
        public virtual bool replace_sink_records { get; set; }
    
        /// <summary>
        /// Gets or sets the anchor_start_utc for this PipelineInfo
        /// </summary>
        public virtual System.DateTime anchor_start_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the anchor_end_utc for this PipelineInfo
        /// </summary>
        public virtual Nullable<System.DateTime> anchor_end_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the window_minutes for this PipelineInfo
        /// </summary>
        public virtual int window_minutes { get; set; }
    
        /// <summary>
        /// Gets or sets the schedule_ahead for this PipelineInfo
        /// </summary>
        public virtual int schedule_ahead { get; set; }
    
        /// <summary>
        /// Gets or sets the weight for this PipelineInfo
        /// </summary>
        public virtual int weight { get; set; }
    
        /// <summary>
        /// Gets or sets the process_log for this PipelineInfo
        /// </summary>
        public virtual string process_log { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this PipelineInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this PipelineInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // Unlisted names, including sync_success_utc and patch_utc, defer to the base model's
            // lookup.
            switch (name)
            {
                case "pipeline_id":
                    return FieldType.GUID;
                case "enabled":
                    return FieldType.BOOL;
                case "name":
                    return FieldType.STRING;
                case "entity":
                    return FieldType.STRING;
                case "replace_sink_records":
                    return FieldType.BOOL;
                // anchor_end_utc is nullable but is typed DATETIME just like the required
                // anchor_start_utc.
                case "anchor_start_utc":
                    return FieldType.DATETIME;
                case "anchor_end_utc":
                    return FieldType.DATETIME;
                case "window_minutes":
                    return FieldType.INT;
                case "schedule_ahead":
                    return FieldType.INT;
                case "weight":
                    return FieldType.INT;
                case "process_log":
                    return FieldType.STRING;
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
            // Names outside the whitelist return an empty string unless they contain a dot.
            switch (name)
            {
                // name is sorted through its ".keyword" form; for example "name" becomes
                // "name.keyword", while every other listed field is sent as given.
                case "name":
                    return name + ".keyword";
                case "pipeline_id":
                case "process_log":
                case "enabled":
                case "entity":
                case "weight":
                case "replace_sink_records":
                case "anchor_start_utc":
                case "anchor_end_utc":
                case "window_minutes":
                case "schedule_ahead":
                    return name;
                default:
                    // Dotted names pass through unchanged, so a caller may already pass
                    // "name.keyword" and get it back as is.
                    if (null != name && name.IndexOf('.') >= 0)
                        return name;

                    // Returned for null and for any plain name not listed above.
                    return "";
            }
        }
        
#region "Nested Values"

#endregion
    }
}
