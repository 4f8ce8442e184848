using System;
using System.Linq;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A survey partner under one brand, with its exchange rate and its approval and distribution
    /// policies.
    /// </summary>
    public class PartnerInfo : SDKModel
    {  

        public virtual System.Guid partner_id { get; set; } // PK
        public virtual System.Guid brand_id { get; set; } // Relates to Brand
        public virtual string partner_name { get; set; } // Human readable name of the partner
        public virtual string partner_code { get; set; } // URL identifier of partner
        public virtual bool enabled { get; set; } // Whether or not the partner is enabled for survey distribution
        /// <summary>
        /// Decimal, so rate arithmetic avoids binary rounding. PartnerEstimationInfo keeps a copy
        /// of this rate for each estimate.
        /// </summary>
        public virtual decimal current_exchange { get; set; } // Partner's exchange rate of value to users (ie represents how much they make from partner vs how much we offer as points)
        /// <summary>
        /// Number of days rewards are held before approval. The policy below decides whether
        /// approval is automatic.
        /// </summary>
        public virtual int delay_approval_days { get; set; } // How many days to wait before approving rewards
        public virtual PartnerApprovalPolicy partner_approval_policy { get; set; } // Do we automatically go to payment or do we require some manual review step
        public virtual PartnerDistributionPolicy partner_distribution_policy { get; set; } // Whether this partner may distribute any kind of survey (global) or only the ones allocated to them
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerInfo()
        { 
        }
        
        /// <summary>
        /// Both policy enums are reported as INT.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_id":
                    return FieldType.GUID;
                              
                case "brand_id":
                    return FieldType.GUID;
                              
                case "partner_name":
                    return FieldType.STRING;
                              
                case "partner_code":
                    return FieldType.STRING;
                              
                case "enabled":
                    return FieldType.BOOL;
                              
                case "current_exchange":
                    return FieldType.DECIMAL;
                              
                case "delay_approval_days":
                    return FieldType.INT;
                              
                case "partner_approval_policy":
                    return FieldType.INT;
                              
                case "partner_distribution_policy":
                    return FieldType.INT;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        /// <summary>
        /// partner_name is redirected to "partner_name.sort", and the ".sort" form is accepted
        /// unchanged. partner_code sorts under its own name.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                            
                case "partner_name":
                    return name + ".sort";
                                            
                case "partner_code": 
                case "partner_id": 
                case "brand_id": 
                case "partner_name.sort": 
                case "enabled": 
                case "current_exchange": 
                case "delay_approval_days": 
                case "partner_approval_policy": 
                case "partner_distribution_policy": 
                    return name;

                // Null or undotted unknown names give "". Dotted names pass through as relation
                // paths.
                default:
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
