namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for promotion_program_user
    /// </summary>
    public class PromotionProgramUserInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of PromotionProgramUserInfo
        /// </summary>
        public PromotionProgramUserInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the promotion_program_user_id for this PromotionProgramUserInfo
        /// </summary>
        public virtual Guid promotion_program_user_id { get; set; }
    
        /// <summary>
        /// Gets or sets the promotion_program_id for this PromotionProgramUserInfo
        /// </summary>
        public virtual Guid promotion_program_id { get; set; }
    
        /// <summary>
        /// Gets or sets the user_id for this PromotionProgramUserInfo
        /// </summary>
        public virtual Guid user_id { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this PromotionProgramUserInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this PromotionProgramUserInfo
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
                case "promotion_program_user_id":
                    return FieldType.GUID;
                case "promotion_program_id":
                    return FieldType.GUID;
                case "user_id":
                    return FieldType.GUID;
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
                case "promotion_program_user_id":
                case "promotion_program_id":
                case "user_id":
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
