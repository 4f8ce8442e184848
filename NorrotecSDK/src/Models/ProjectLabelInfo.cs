namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for project_label
    /// </summary>
    public class ProjectLabelInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of ProjectLabelInfo
        /// </summary>
        public ProjectLabelInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the project_label_id for this ProjectLabelInfo
        /// </summary>
        public virtual Guid project_label_id { get; set; }
    
        /// <summary>
        /// Gets or sets the project_id for this ProjectLabelInfo
        /// </summary>
        public virtual Guid project_id { get; set; }
    
        /// <summary>
        /// Gets or sets the label_name for this ProjectLabelInfo
        /// </summary>
        public virtual string label_name { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this ProjectLabelInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this ProjectLabelInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // The timestamps are not listed and fall through to the base lookup.
            switch (name)
            {
                case "project_label_id":
                    return FieldType.GUID;
                case "project_id":
                    return FieldType.GUID;
                case "label_name":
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
            // Plain names not listed return an empty string.
            switch (name)
            {
                // label_name is sorted through its ".sort" form; for example "label_name" becomes
                // "label_name.sort".
                case "label_name":
                    return name + ".sort";
                case "project_label_id":
                case "project_id":
                // The already suffixed form is accepted too, so passing the result back in returns
                // the same value.
                case "label_name.sort":
                    return name;
                default:
                    // Other dotted names pass through unchecked.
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
