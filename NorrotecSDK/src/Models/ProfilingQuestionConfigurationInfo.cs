namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for profiling_question_configuration
    /// </summary>
    public class ProfilingQuestionConfigurationInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestionConfigurationInfo
        /// </summary>
        public ProfilingQuestionConfigurationInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the profiling_question_configuration_id for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual Guid profiling_question_configuration_id { get; set; }
    
        /// <summary>
        /// Gets or sets the storage_brand_id for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual Guid storage_brand_id { get; set; }
    
        /// <summary>
        /// Gets or sets the profiling_question_id for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual Guid profiling_question_id { get; set; }
    
        /// <summary>
        /// Gets or sets the sequence for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual int sequence { get; set; }
    
        /// <summary>
        /// Gets or sets the targeting_enabled for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual bool targeting_enabled { get; set; }
    
        /// <summary>
        /// Gets or sets the collection_enabled for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual bool collection_enabled { get; set; }
    
        /// <summary>
        /// Gets or sets the user_id_creator for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual Nullable<Guid> user_id_creator { get; set; }
    
        /// <summary>
        /// Gets or sets the allow_skip for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual Nullable<bool> allow_skip { get; set; }
    
        /// <summary>
        /// Gets or sets the points for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual int points { get; set; }
    
        /// <summary>
        /// Gets or sets the mission_targets_json for this ProfilingQuestionConfigurationInfo
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual string mission_targets_json { get; set; }
    
        /// <summary>
        /// Gets or sets the refresh_rate_days for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual int refresh_rate_days { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this ProfilingQuestionConfigurationInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
    
        /// <summary>
        /// The nested question has no field type case and resolves through the base lookup when
        /// filtering.
        /// </summary>
        public ProfilingQuestion profiling_question { get; set; }
        
        /// <summary>
        /// The parsed form of the targets; mission_targets_json is JsonIgnore, so this array is
        /// what gets serialized.
        /// </summary>
        public MissionTarget[] mission_targets { get; set; }
        
    
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // The nested profiling_question and mission_targets are not listed and fall through to
            // the base lookup.
            switch (name)
            {
                case "profiling_question_configuration_id":
                    return FieldType.GUID;
                case "storage_brand_id":
                    return FieldType.GUID;
                case "profiling_question_id":
                    return FieldType.GUID;
                case "sequence":
                    return FieldType.INT;
                case "targeting_enabled":
                    return FieldType.BOOL;
                case "collection_enabled":
                    return FieldType.BOOL;
                case "user_id_creator":
                    return FieldType.GUID;
                // allow_skip is a nullable bool but still reports BOOL.
                case "allow_skip":
                    return FieldType.BOOL;
                case "points":
                    return FieldType.INT;
                // mission_targets_json is excluded from JSON yet still typed here for filtering.
                case "mission_targets_json":
                    return FieldType.STRING;
                case "refresh_rate_days":
                    return FieldType.INT;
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
           // Unlisted plain names return an empty string; dotted names pass through.
           switch (name)
            {
                case "profiling_question_configuration_id":
                case "storage_brand_id":
                case "profiling_question_id":
                case "sequence":
                case "targeting_enabled":
                case "refresh_rate_days":
                case "collection_enabled":
                // The nested object names are accepted as sort fields even though they have no
                // field type case.
                case "profiling_question":
                case "user_id_creator":
                case "mission_targets":
                case "allow_skip":
                case "points":
                case "mission_targets_json":
                    return name;
                default:
                    // Lets nested paths such as "profiling_question.profiling_question_title"
                    // through.
                    if (null != name && name.IndexOf('.') >= 0)
                        return name;

                    // Returned for null and for plain names not listed.
                    return "";
            }
        }
        
#region "Nested Values"

#endregion
    }
}
