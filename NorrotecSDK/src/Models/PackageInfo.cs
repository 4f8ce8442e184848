using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    /// <summary>
    /// A brand's package, owned by one user. Its credits and restrictions refer back to it by
    /// package_id.
    /// </summary>
    public class PackageInfo : SDKModel
    {  

        public virtual System.Guid package_id { get; set; } // PK
        public virtual System.Guid brand_id { get; set; } // Which Brand this package belongs to
        public virtual System.Guid user_id_creator { get; set; }
        public virtual System.Guid user_id_owner { get; set; } // Associates the package - and therefore all associated credits, restrictions, expenditure and actions enabled/limited by those credits - with this user ID
        /// <summary>
        /// A non-null value marks the package as locked and read-only. Null means it can still be
        /// changed.
        /// </summary>
        public virtual System.Nullable<System.DateTime> locked_utc { get; set; } // When a package is locked it is read-only - nothing can be changed and it's immutable. If null, package is not locked
        /// <summary>
        /// purpose is an enum and is reported as INT in GetFieldType.
        /// </summary>
        public virtual Purpose purpose { get; set; }
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PackageInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "package_id":
                    return FieldType.GUID;
                              
                case "brand_id":
                    return FieldType.GUID;
                              
                case "user_id_creator":
                    return FieldType.GUID;
                              
                case "user_id_owner":
                    return FieldType.GUID;
                              
                case "locked_utc":
                    return FieldType.DATETIME;
                              
                case "purpose":
                    return FieldType.INT;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        /// <summary>
        /// Listed fields sort by their own name. Null or undotted unknown names give "". Dotted
        /// names pass through as relation paths.
        /// </summary>
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "package_id": 
                case "brand_id": 
                case "user_id_creator": 
                case "user_id_owner": 
                case "locked_utc": 
                case "purpose": 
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
