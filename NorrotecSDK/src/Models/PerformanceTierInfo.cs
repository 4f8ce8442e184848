/*
 * Names a performance tier by id. GetFieldType types its two columns and defers the rest to
 * SDKModel, while GetSortField rewrites "name" to "name.sort" and keeps the id as it is.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PerformanceTierInfo : SDKModel
    {  

        public virtual System.Guid performance_tier_id { get; set; } // PK
        public virtual string name { get; set; }
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PerformanceTierInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "performance_tier_id":
                    return FieldType.GUID;
                              
                case "name":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                            
                // "name" becomes "name.sort", and "name.sort" itself is accepted unchanged below.
                case "name":
                    return name + ".sort";
                                            
                case "performance_tier_id": 
                case "name.sort": 
                    return name;
            }
            
                // Reached by any unmatched name, since the switch has no default: "" for null or
                // dot-free names, the name itself when it contains a dot.
                if (name == null || name.IndexOf('.') < 0)
                    return "";
                else // relation
                    return name;


        }
    }
}
