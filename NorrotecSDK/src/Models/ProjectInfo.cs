namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for project
    /// </summary>
    public class ProjectInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of ProjectInfo
        /// </summary>
        public ProjectInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the project_id for this ProjectInfo
        /// </summary>
        public virtual Guid project_id { get; set; }
    
        /// <summary>
        /// Gets or sets the brand_id for this ProjectInfo
        /// </summary>
        public virtual Guid brand_id { get; set; }
    
        /// <summary>
        /// Gets or sets the project_name for this ProjectInfo
        /// </summary>
        public virtual string project_name { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this ProjectInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this ProjectInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // The timestamps are not listed and defer to the base lookup.
            switch (name)
            {
                case "project_id":
                    return FieldType.GUID;
                case "brand_id":
                    return FieldType.GUID;
                case "project_name":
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
            // Plain names outside this list return an empty string.
            switch (name)
            {
                case "project_id":
                case "brand_id":
                // project_name is sorted as given, unlike label names, which get a ".sort" suffix.
                case "project_name":
                    return name;
                default:
                    // Dotted names pass through unchanged.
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
