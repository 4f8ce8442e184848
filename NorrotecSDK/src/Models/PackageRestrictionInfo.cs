/*
 * Caps how much of one action kind a package may use, storing the package, the action kind and a
 * numeric limit. GetFieldType types the four columns and defers other names to SDKModel.
 * GetSortField keeps those four names and turns other plain names into "".
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PackageRestrictionInfo : SDKModel
    {  

        public virtual System.Guid package_restriction_id { get; set; } // PK
        public virtual System.Guid package_id { get; set; } // Relates to Brand package this restriction applies to
        /// <summary>
        /// Reported as INT by GetFieldType, so lookups treat the enum as its underlying number.
        /// </summary>
        public virtual ActionKind action_kind { get; set; } // The action this restriction applies to
        /// <summary>
        /// A plain int with no range check here, so zero or negative values are stored as given.
        /// </summary>
        public virtual int limit { get; set; } // Maximum usage allowed for the action_kind this restriction applies to
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PackageRestrictionInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "package_restriction_id":
                    return FieldType.GUID;
                              
                case "package_id":
                    return FieldType.GUID;
                              
                case "action_kind":
                    return FieldType.INT;
                              
                case "limit":
                    return FieldType.INT;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        /// <summary>
        /// sync_success_utc and patch_utc are not listed, so asking to sort by either yields "".
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "package_restriction_id": 
                case "package_id": 
                case "action_kind": 
                case "limit": 
                    return name;

                default:
                    // Null or dot-free unknown names give ""; a name containing a dot is returned
                    // as a related-field sort.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
