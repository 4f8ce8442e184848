namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for profiling_question
    /// </summary>
    public class ProfilingQuestionInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestionInfo
        /// </summary>
        public ProfilingQuestionInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the profiling_question_id for this ProfilingQuestionInfo
        /// </summary>
        public virtual Guid profiling_question_id { get; set; }
    
        /// <summary>
        /// Gets or sets the storage_brand_id for this ProfilingQuestionInfo
        /// </summary>
        public virtual Guid storage_brand_id { get; set; }
    
        /// <summary>
        /// Gets or sets the profiling_question_tier_id for this ProfilingQuestionInfo
        /// </summary>
        public virtual Guid profiling_question_tier_id { get; set; }
    
        /// <summary>
        /// Gets or sets the profiling_question_title for this ProfilingQuestionInfo
        /// </summary>
        public virtual string profiling_question_title { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this ProfilingQuestionInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this ProfilingQuestionInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
    
        /// <summary>
        /// The nested tier is not typed in GetFieldType and resolves through the base lookup.
        /// </summary>
        public ProfilingQuestionTier profiling_question_tier { get; set; }
        
    
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // profiling_question_tier is absent here, so it defers to the base lookup.
            switch (name)
            {
                case "profiling_question_id":
                    return FieldType.GUID;
                case "storage_brand_id":
                    return FieldType.GUID;
                case "profiling_question_tier_id":
                    return FieldType.GUID;
                case "profiling_question_title":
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
           // Unlisted plain names return an empty string; dotted names pass through.
           switch (name)
            {
                case "profiling_question_id":
                case "storage_brand_id":
                case "profiling_question_tier_id":
                case "profiling_question_title":
                // The nested tier object is accepted as a sort name as it stands.
                case "profiling_question_tier":
                    return name;
                default:
                    // Allows nested paths under profiling_question_tier.
                    if (null != name && name.IndexOf('.') >= 0)
                        return name;

                    // Returned for null and unknown plain names.
                    return "";
            }
        }
        
#region "Nested Values"

#endregion
    }
}
