using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Maps a profile field and its value to a key and value that are added to a partner's survey
    /// URL.
    /// </summary>
    public class PartnerProfileMappingInfo : SDKModel
    {  

        public virtual System.Guid partner_profile_mapping_id { get; set; } // PK
        public virtual System.Guid partner_id { get; set; } // Allow mapping of profile data to values requested in partner URLs
        public virtual string profile_field { get; set; } // Profile field to capture, and to supply as the mapping key if a profile field leads to data that is to be passed to the partner
        /// <summary>
        /// This may hold a default or an "ignore" marker instead of a real profile value, if the
        /// partner accepts that.
        /// </summary>
        public virtual string profile_value { get; set; } // Value to use for a mapping request. Supports defaults as well as "ignore" strings if the partner may accept this data
        /// <summary>
        /// The key and value pair below is what goes into the URL. The profile pair above is only
        /// used to match against.
        /// </summary>
        public virtual string partner_meta_key { get; set; } // String to use as the key for URL data if we're passing it to partner URLs
        public virtual string partner_meta_value { get; set; } // String to use as the value if we're passing partner URL data
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerProfileMappingInfo()
        { 
        }
        
        /// <summary>
        /// All content fields are strings. Only the ids are GUID.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_profile_mapping_id":
                    return FieldType.GUID;
                              
                case "partner_id":
                    return FieldType.GUID;
                              
                case "profile_field":
                    return FieldType.STRING;
                              
                case "profile_value":
                    return FieldType.STRING;
                              
                case "partner_meta_key":
                    return FieldType.STRING;
                              
                case "partner_meta_value":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        /// <summary>
        /// All declared fields are sortable under their own name. Null or undotted unknown names
        /// give "". Dotted names pass through as relation paths.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "partner_profile_mapping_id": 
                case "partner_id": 
                case "profile_field": 
                case "profile_value": 
                case "partner_meta_key": 
                case "partner_meta_value": 
                    return name;

                default:
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
