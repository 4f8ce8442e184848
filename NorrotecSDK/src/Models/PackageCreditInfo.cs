using System;
using System.Linq;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A block of credits on a package, limited to one ActionKind and optionally to a time window.
    /// </summary>
    public class PackageCreditInfo : SDKModel
    {  

        public virtual System.Guid package_credit_id { get; set; } // PK
        public virtual System.Guid package_id { get; set; } // Relates to package this credit is for
        public virtual System.Nullable<System.Guid> transaction_id { get; set; } // Links this credit to the relevant credit transaction that has details of the payment, if money changed hands
        public virtual System.Nullable<System.Guid> user_id_creator { get; set; } // Who originally created this credit
        public virtual CreditState state { get; set; }
        public virtual CreditSource credit_source { get; set; } // Supports categorisation of reason - ie what real world or real product intent does this credit have
        public virtual ActionKind kind { get; set; } // What this credit can be spent on
        /// <summary>
        /// Both window bounds are nullable. A null bound leaves that side of the window open.
        /// </summary>
        public virtual System.Nullable<System.DateTime> starts_utc { get; set; }
        public virtual System.Nullable<System.DateTime> ends_utc { get; set; }
        public virtual int credits { get; set; } // How many credits this model represents access to
        public virtual string source_notes { get; set; } // Use a string to denote where this credit came from. Supports reporting and categorisation of reason
        public virtual string state_notes { get; set; } // Use a string to denote why this credit has been disabled if state is disabled (reason, in the eyes of the Admin, for disabling)
        
        /// <summary>
        /// brand_id, credits_used and credits_available are plain, non-virtual properties, unlike
        /// the stored columns above.
        /// </summary>
        public System.Guid brand_id { get; set; } // Relates to credit restrictions
        
        public int credits_used { get; set; } // Number of credits that have now been used (eg counts of consumption)
        
        /// <summary>
        /// Example: credits 100 with credits_used 30 gives credits_available 70. Nothing here
        /// recomputes it, so the value is only as current as the data it was loaded with.
        /// </summary>
        public int credits_available { get; set; } // Number of credits that are available for use (credits - credits_used)
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PackageCreditInfo()
        { 
        }
        
        /// <summary>
        /// Enum fields such as state, credit_source and kind are reported as INT. Values not listed
        /// here go to the base lookup.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "package_credit_id":
                    return FieldType.GUID;
                              
                case "package_id":
                    return FieldType.GUID;
                              
                case "transaction_id":
                    return FieldType.GUID;
                              
                case "user_id_creator":
                    return FieldType.GUID;
                              
                case "state":
                    return FieldType.INT;
                              
                case "credit_source":
                    return FieldType.INT;
                              
                case "kind":
                    return FieldType.INT;
                              
                case "starts_utc":
                    return FieldType.DATETIME;
                              
                case "ends_utc":
                    return FieldType.DATETIME;
                              
                case "credits":
                    return FieldType.INT;
                              
                case "source_notes":
                    return FieldType.STRING;
                              
                case "state_notes":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        /// <summary>
        /// Sortable fields include the computed counts and brand_id. Null or undotted unknown names
        /// give "". Dotted names pass through as relation paths.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "package_credit_id": 
                case "credits_available": 
                case "package_id": 
                case "starts_utc": 
                case "transaction_id": 
                case "user_id_creator": 
                case "state": 
                case "credit_source": 
                case "kind": 
                case "ends_utc": 
                case "brand_id": 
                case "credits": 
                case "source_notes": 
                case "credits_used": 
                case "state_notes": 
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
