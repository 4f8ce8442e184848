/*
 * Holds one key/value metadata pair for a partner user within a brand. GetFieldType types the five
 * columns and defers other names to SDKModel. GetSortField redirects meta_key to meta_key.sort and
 * passes the other known names through.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerUserMetaInfo : SDKModel
    {  

        public virtual System.Guid partner_user_meta_id { get; set; } // PK
        public virtual System.Guid partner_user_id { get; set; } // Relates to the 3P Partner User ID
        public virtual System.Guid brand_id { get; set; } // Relates to Brand
        public virtual string meta_key { get; set; } // Key of Metadata
        public virtual string meta_value { get; set; } // Value of Metadata
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerUserMetaInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_user_meta_id":
                    return FieldType.GUID;
                              
                case "partner_user_id":
                    return FieldType.GUID;
                              
                case "brand_id":
                    return FieldType.GUID;
                              
                case "meta_key":
                    return FieldType.STRING;
                              
                case "meta_value":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                            
                // "meta_key" becomes "meta_key.sort"; meta_value is not redirected and sorts on
                // its plain name.
                case "meta_key":
                    return name + ".sort";
                                            
                case "partner_user_meta_id": 
                case "partner_user_id": 
                case "brand_id": 
                case "meta_key.sort": 
                case "meta_value": 
                    return name;
            }
            
                // The switch above has no default, so every unmatched name, null included, leaves
                // it and reaches this check: "" for null or dot-free names, the name itself when
                // it contains a dot.
                if (name == null || name.IndexOf('.') < 0)
                    return "";
                else // relation
                    return name;


        }
    }
}
