namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for profiling_question_tier
    /// </summary>
    public class ProfilingQuestionTierInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestionTierInfo
        /// </summary>
        public ProfilingQuestionTierInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the profiling_question_tier_id for this ProfilingQuestionTierInfo
        /// </summary>
        public virtual Guid profiling_question_tier_id { get; set; }
    
        /// <summary>
        /// Gets or sets the profiling_question_tier_name for this ProfilingQuestionTierInfo
        /// </summary>
        public virtual string profiling_question_tier_name { get; set; }
    
        /// <summary>
        /// Gets or sets the priority for this ProfilingQuestionTierInfo
        /// </summary>
        public virtual int priority { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this ProfilingQuestionTierInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this ProfilingQuestionTierInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // Only the id, name and priority are typed here; the timestamps defer to the base
            // lookup.
            switch (name)
            {
                case "profiling_question_tier_id":
                    return FieldType.GUID;
                case "profiling_question_tier_name":
                    return FieldType.STRING;
                case "priority":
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
            // Plain names outside these three return an empty string.
            switch (name)
            {
                case "profiling_question_tier_id":
                // The tier name is sorted as given, with no ".sort" or ".keyword" suffix added.
                case "profiling_question_tier_name":
                case "priority":
                    return name;
                default:
                    // Dotted names are returned unchanged without a whitelist check.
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
