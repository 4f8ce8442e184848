/*
 * Records one spend of credits against a package credit: which credit, which action, how many
 * credits and when. GetFieldType maps column names to storage types and defers unknown ones to
 * SDKModel. GetSortField passes the listed columns through unchanged and blanks unknown plain
 * names.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PackageConsumptionInfo : SDKModel
    {  

        public virtual System.Guid package_consumption_id { get; set; } // PK
        public virtual System.Guid package_credit_id { get; set; } // The package credit this expenditure item is consumed against
        public virtual System.Guid action_id { get; set; } // What the user did to use the consumption
        /// <summary>
        /// Counted in units of the referenced package credit; GetFieldType reports it as INT.
        /// </summary>
        public virtual int credits_used { get; set; } // How many of the package credit's credits this expenditure represents
        public virtual System.DateTime stamp_utc { get; set; } // When this expenditure was logged
        
        /// <summary>
        /// Unlike the other columns this is not virtual and is absent from GetFieldType, so its
        /// type comes from the base lookup even though GetSortField accepts it.
        /// </summary>
        public ActionKind action_kind { get; set; }
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PackageConsumptionInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "package_consumption_id":
                    return FieldType.GUID;
                              
                case "package_credit_id":
                    return FieldType.GUID;
                              
                case "action_id":
                    return FieldType.GUID;
                              
                case "credits_used":
                    return FieldType.INT;
                              
                case "stamp_utc":
                    return FieldType.DATETIME;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "package_consumption_id": 
                case "package_credit_id": 
                case "action_id": 
                case "credits_used": 
                case "stamp_utc": 
                case "action_kind": 
                    return name;

                default:
                    // Null or dot-free unknown names give ""; dotted names such as "a.b" are kept
                    // as related-field sorts.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
