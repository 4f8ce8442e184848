/*
 * Models a parenting entry with a priority, an external identifier, a name, a has_children flag
 * and a token. GetFieldType types these columns and defers other names to SDKModel. GetSortField
 * redirects the two text columns parenting_name and token to their ".sort" form and passes the
 * other known names through.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class ParentingInfo : SDKModel
    {  

        public virtual System.Guid parenting_id { get; set; } // PK
        public virtual int priority { get; set; }
        public virtual string external_identifier { get; set; }
        public virtual string parenting_name { get; set; }
        public virtual bool has_children { get; set; }
        public virtual string token { get; set; }
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public ParentingInfo()
        { 
        }
        
        /// <summary>
        /// has_children is the only BOOL here; names outside the list, including sync_success_utc,
        /// go to the base lookup.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "parenting_id":
                    return FieldType.GUID;
                              
                case "priority":
                    return FieldType.INT;
                              
                case "external_identifier":
                    return FieldType.STRING;
                              
                case "parenting_name":
                    return FieldType.STRING;
                              
                case "has_children":
                    return FieldType.BOOL;
                              
                case "token":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                            
                // These two text columns are rewritten with a ".sort" suffix, so "token" becomes
                // "token.sort".
                case "parenting_name":
                case "token":
                    return name + ".sort";
                                            
                case "parenting_id": 
                case "has_children": 
                case "priority": 
                case "external_identifier": 
                // Accepting the already-suffixed names means a result fed back in comes out
                // unchanged.
                case "parenting_name.sort": 
                case "token.sort": 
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
