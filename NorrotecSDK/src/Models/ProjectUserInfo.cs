namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for project_user
    /// </summary>
    public class ProjectUserInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of ProjectUserInfo
        /// </summary>
        public ProjectUserInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the project_user_id for this ProjectUserInfo
        /// </summary>
        public virtual Guid project_user_id { get; set; }
    
        /// <summary>
        /// Gets or sets the project_id for this ProjectUserInfo
        /// </summary>
        public virtual Guid project_id { get; set; }
    
        /// <summary>
        /// Gets or sets the user_id for this ProjectUserInfo
        /// </summary>
        public virtual Guid user_id { get; set; }
    
        /// <summary>
        /// Gets or sets the disabled for this ProjectUserInfo
        /// </summary>
        public virtual bool disabled { get; set; }
    
        /// <summary>
        /// Gets or sets the role for this ProjectUserInfo
        /// </summary>
        public virtual ProjectRole role { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this ProjectUserInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this ProjectUserInfo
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
                case "project_user_id":
                    return FieldType.GUID;
                case "project_id":
                    return FieldType.GUID;
                case "user_id":
                    return FieldType.GUID;
                case "disabled":
                    return FieldType.BOOL;
                // role is an enum but reports INT, so filters compare on its numeric value.
                case "role":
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
            // Plain names outside this list return an empty string.
            switch (name)
            {
                case "project_user_id":
                case "project_id":
                case "user_id":
                case "disabled":
                case "role":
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
