using System;

namespace Norrotec.SDK.Models
{
    /// <summary>
     /// Provides model functionality for profiling_question_configuration_action
     /// </summary>
    public class ProfilingQuestionConfigurationAction : ProfilingQuestionConfigurationActionInfo
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestionConfigurationAction
        /// </summary>
        public ProfilingQuestionConfigurationAction()
        {
        }
    }

    /// <summary>
    /// Provides model functionality for profiling_question_configuration_action
    /// </summary>
    public class ProfilingQuestionConfigurationActionInfo : SDKModel
    {
        /// <summary>
        /// Constructs an instance of ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public ProfilingQuestionConfigurationActionInfo()
        {
        }
    
        /// <summary>
        /// Gets or sets the profiling_question_configuration_action_id for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual Guid profiling_question_configuration_action_id { get; set; }
    
        /// <summary>
        /// Gets or sets the storage_brand_id for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual Guid storage_brand_id { get; set; }
    
        /// <summary>
        /// Gets or sets the profiling_question_configuration_id for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual Guid profiling_question_configuration_id { get; set; }
    
        /// <summary>
        /// Gets or sets the user_id_modifier for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual Nullable<Guid> user_id_modifier { get; set; }
    
        /// <summary>
        /// Gets or sets the action_kind for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual ActionKind action_kind { get; set; }

        /// <summary>
        /// Gets or sets the action_json for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public virtual string action_json { get; set; }

        /// <summary>
        /// Gets or sets the priority for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual int priority { get; set; }
    
        /// <summary>
        /// Gets or sets the sync_success_utc for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual Nullable<System.DateTime> sync_success_utc { get; set; }
    
        /// <summary>
        /// Gets or sets the patch_utc for this ProfilingQuestionConfigurationActionInfo
        /// </summary>
        public virtual Nullable<System.DateTime> patch_utc { get; set; }

        /// <summary>
        /// Used to wrap legacy action structs from action_json field
        /// </summary>
        public Action action { get; set; }
        
        /// <summary>
        /// Return the FieldType for the supplied field
        /// </summary>
        /// <param name="name">The field name to resolve a type for</param>
        /// <returns>FieldType</returns>
        public override FieldType GetFieldType(string name)
        {
            // Unlisted names, including action and the sync and patch stamps, fall through to the
            // base model's lookup.
            switch (name)
            {
                case "profiling_question_configuration_action_id":
                    return FieldType.GUID;
                case "storage_brand_id":
                    return FieldType.GUID;
                case "profiling_question_configuration_id":
                    return FieldType.GUID;
                case "user_id_modifier":
                    return FieldType.GUID;
                // action_kind is an enum but reports INT, so filter values for it must be the
                // numeric enum value.
                case "action_kind":
                    return FieldType.INT;
                // action_json is marked JsonIgnore, so it is not serialized, yet it still resolves
                // as a STRING field for filtering.
                case "action_json":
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
           // Unlisted plain names return an empty string; dotted names pass through unchanged.
           switch (name)
            {
                case "profiling_question_configuration_action_id":
                case "storage_brand_id":
                case "user_id_modifier":
                case "profiling_question_configuration_id":
                case "action_kind":
                case "action_json":
                case "priority":
                // action is a nested object with no GetFieldType case, yet it is accepted here as
                // a sort name.
                case "action":
                    return name;
                default:
                    // A dotted path such as a nested action member is returned as given.
                    if (null != name && name.IndexOf('.') >= 0)
                        return name;

                    // Returned for null and for unknown plain names.
                    return "";
            }
        }
        
#region "Nested Values"

#endregion
    }
}
