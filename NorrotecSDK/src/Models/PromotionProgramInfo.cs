namespace Norrotec.SDK.Models
{
    using System;
    
    /// <summary>
    /// Provides model functionality for promotion_program
    /// </summary>
    public class PromotionProgramInfo: SDKModel
    {
        /// <summary>
        /// Constructs an instance of PromotionProgramInfo
        /// </summary>
        public PromotionProgramInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the promotion_program_id for this PromotionProgramInfo
        /// </summary>
        public virtual Guid promotion_program_id { get; set; }
    
        /// <summary>
        /// Gets or sets the user_id_creator for this PromotionProgramInfo
        /// </summary>
        public virtual Guid user_id_creator { get; set; }
    
        /// <summary>
        /// Gets or sets the user_id_modifier for this PromotionProgramInfo
        /// </summary>
        public virtual Nullable<Guid> user_id_modifier { get; set; }
    
        /// <summary>
        /// Gets or sets the promotion_program_name for this PromotionProgramInfo
        /// </summary>
        public virtual string promotion_program_name { get; set; }
    
        /// <summary>
        /// Gets or sets the promotion_program_description for this PromotionProgramInfo
        /// </summary>
        public virtual string promotion_program_description { get; set; }
    
        /// <summary>
        /// Gets or sets the promotion_program_code for this PromotionProgramInfo
        /// </summary>
        public virtual string promotion_program_code { get; set; }
    
        /// <summary>
        /// Gets or sets the enabled for this PromotionProgramInfo
        /// </summary>
        public virtual bool enabled { get; set; }
    
        /// <summary>
        /// Gets or sets the limit for this PromotionProgramInfo
        /// </summary>
        public virtual int limit { get; set; }
    
        /// <summary>
        /// Gets or sets the expire_utc for this PromotionProgramInfo
        /// </summary>
        public virtual Nullable<System.DateTime> expire_utc { get; set; }

        /// <summary>
        /// Gets or sets the promotion_program_registration_mode for this PromotionProgramInfo
        /// </summary>
        public virtual PromotionProgramRegistrationMode promotion_program_registration_mode { get; set; }
    
        /// <summary>
        /// Gets or sets the attributions_json for this PromotionProgramInfo
        /// </summary>
        public virtual string attributions_json { get; set; }

        /// <summary>
        /// Gets or sets the attributions for this PromotionProgramInfo
        /// </summary>
        public string[] attributions { get; set; }

        /// <summary>
        /// Gets or sets the user_count for this PromotionProgramInfo
        /// </summary>
        public int user_count { get; set; }

        /// <summary>
        /// Gets or sets the limit_reached for this PromotionProgramInfo
        /// </summary>
        public bool limit_reached { get; set; }

        /// <summary>
        /// Gets or sets the sync_success_utc for this PromotionProgramInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this PromotionProgramInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }
        
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // attributions, user_count and limit_reached are not virtual and are not listed, so
            // they defer to the base lookup.
            switch (name)
            {
                case "promotion_program_id":
                    return FieldType.GUID;
                case "user_id_creator":
                    return FieldType.GUID;
                case "user_id_modifier":
                    return FieldType.GUID;
                case "promotion_program_name":
                    return FieldType.STRING;
                case "promotion_program_description":
                    return FieldType.STRING;
                case "promotion_program_code":
                    return FieldType.STRING;
                case "enabled":
                    return FieldType.BOOL;
                case "limit":
                    return FieldType.INT;
                // expire_utc is nullable but still reports DATETIME.
                case "expire_utc":
                    return FieldType.DATETIME;
                // The registration mode is an enum reported as INT, so filters use its numeric
                // value.
                case "promotion_program_registration_mode":
                    return FieldType.INT;
                case "attributions_json":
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
                // The name is sorted through its ".sort" form; for example
                // "promotion_program_name" becomes "promotion_program_name.sort".
                case "promotion_program_name":
                    return name + ".sort";
                case "promotion_program_code":
                case "promotion_program_id":
                case "user_id_creator":
                case "user_id_modifier":
                // The suffixed form is accepted as well, so the mapping can be applied twice and
                // gives the same result.
                case "promotion_program_name.sort":
                case "promotion_program_description":
                case "enabled":
                case "limit":
                case "expire_utc":
                // user_count, attributions and limit_reached have no field type case but are still
                // accepted as sort names.
                case "user_count":
                case "promotion_program_registration_mode":
                case "attributions_json":
                case "attributions":
                case "limit_reached":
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
