/*
 * Sets a monthly limit for one action kind within a performance tier. GetFieldType types both id
 * columns as GUID and action_kind and limit_monthly as INT, sending other names to SDKModel.
 * GetSortField keeps those four names and blanks other plain names.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PerformanceTierConfigInfo : SDKModel
    {  

        public virtual System.Guid performance_tier_config_id { get; set; } // PK
        public virtual System.Guid performance_tier_id { get; set; }
        public virtual ActionKind action_kind { get; set; }
        /// <summary>
        /// A plain int with no range check here, so zero or negative limits are stored as given.
        /// </summary>
        public virtual int limit_monthly { get; set; } 
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PerformanceTierConfigInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "performance_tier_config_id":
                    return FieldType.GUID;
                              
                case "performance_tier_id":
                    return FieldType.GUID;
                              
                case "action_kind":
                    return FieldType.INT;
                              
                case "limit_monthly":
                    return FieldType.INT;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "performance_tier_config_id": 
                case "performance_tier_id": 
                case "action_kind": 
                case "limit_monthly": 
                    return name;

                default:
                    // Null or dot-free unknown names give ""; a dotted name is kept as a
                    // related-field sort.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
