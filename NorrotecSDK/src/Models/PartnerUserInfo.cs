/*
 * Links a user to the partner that sent them, within a brand, with the partner's own identifier
 * for the user, an integer status and a free-text log. GetFieldType types these eight columns and
 * defers unknown names to SDKModel. GetSortField passes the same eight names through and turns
 * other plain names into an empty string.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerUserInfo : SDKModel
    {  

        public virtual System.Guid partner_user_id { get; set; } // PK
        public virtual System.Guid partner_id { get; set; } // Relates to 3P Partner sending us traffic
        public virtual System.Guid user_id { get; set; } // Relates to User
        public virtual System.Guid brand_id { get; set; } // Relates to Brand
        public virtual System.Guid scoped_id { get; set; } // Relates to Brand's ScopedId (if exists)
        /// <summary>
        /// A plain int rather than an enum, so GetFieldType reports INT and no set of allowed
        /// values is kept here.
        /// </summary>
        public virtual int partner_status { get; set; } // Status of user for 3P Partner
        public virtual string partner_identifier { get; set; } // Identifier captured by 3P Partner, as communicated via URL query parameters
        /// <summary>
        /// Free text typed as STRING; GetSortField lists it, so it can be sorted like any other
        /// column.
        /// </summary>
        public virtual string partner_log { get; set; } // Log of meaningful events that occur to that user if they've become PartnerUser
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerUserInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_user_id":
                    return FieldType.GUID;
                              
                case "partner_id":
                    return FieldType.GUID;
                              
                case "user_id":
                    return FieldType.GUID;
                              
                case "brand_id":
                    return FieldType.GUID;
                              
                case "scoped_id":
                    return FieldType.GUID;
                              
                case "partner_status":
                    return FieldType.INT;
                              
                case "partner_identifier":
                    return FieldType.STRING;
                              
                case "partner_log":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        /// <summary>
        /// sync_success_utc and patch_utc are left out of this list, so sorting by either gives "".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "partner_user_id": 
                case "partner_id": 
                case "user_id": 
                case "brand_id": 
                case "scoped_id": 
                case "partner_status": 
                case "partner_identifier": 
                case "partner_log": 
                    return name;

                default:
                    // Null or dot-free unknown names give ""; dotted names are kept as
                    // related-field sorts.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
