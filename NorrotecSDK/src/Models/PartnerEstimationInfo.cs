using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    /// <summary>
    /// Snapshot of what was expected to be offered and earned for a partner's survey at one moment.
    /// </summary>
    public class PartnerEstimationInfo : SDKModel
    {  

        public virtual System.Guid partner_estimation_id { get; set; } // PK
        public virtual System.Guid partner_id { get; set; } // The partner we're recording estimated payout for
        /// <summary>
        /// This is free text, not an enum. Partners may identify the window in their own format, so
        /// it cannot be parsed as one.
        /// </summary>
        public virtual string opportunity { get; set; } // A string identifying the 'window' within which these estimations were made. Deliberately not set as an enum, as partners may provide other suitable identifications
        public virtual int promised_points { get; set; } // How many points we estimated we'd offer if a user completed the partner's survey
        /// <summary>
        /// Stored with the estimate so later rate changes on the partner do not alter past
        /// estimates.
        /// </summary>
        public virtual decimal exchange_rate { get; set; } // The exchange rate in effect when estimation was recorded
        public virtual decimal estimated_cpi { get; set; } // Estimated cost per interview
        public virtual System.DateTime stamp_utc { get; set; } // When the estimation was recorded
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerEstimationInfo()
        { 
        }
        
        /// <summary>
        /// The two money-related fields are decimal and reported as DECIMAL, not as floating point.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_estimation_id":
                    return FieldType.GUID;
                              
                case "partner_id":
                    return FieldType.GUID;
                              
                case "opportunity":
                    return FieldType.STRING;
                              
                case "promised_points":
                    return FieldType.INT;
                              
                case "exchange_rate":
                    return FieldType.DECIMAL;
                              
                case "estimated_cpi":
                    return FieldType.DECIMAL;
                              
                case "stamp_utc":
                    return FieldType.DATETIME;
                              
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
                                            
                case "partner_estimation_id": 
                case "partner_id": 
                case "opportunity": 
                case "promised_points": 
                case "exchange_rate": 
                case "estimated_cpi": 
                case "stamp_utc": 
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
