/*
 * Stores one named setting for a partner, with a plain value, an encrypted value and an encrypted
 * flag side by side. GetFieldType types each of the six columns and defers other names to
 * SDKModel. GetSortField accepts those six names unchanged and blanks unknown plain names.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerSettingInfo : SDKModel
    {  

        public virtual System.Guid partner_setting_id { get; set; } // PK
        public virtual System.Guid partner_id { get; set; } // Relates to Partner (via Partner ID)
        public virtual string name { get; set; } // Human readable name of the setting
        /// <summary>
        /// The false argument makes any use of value a compiler warning rather than an error, so
        /// existing callers still build; the property stays listed in GetFieldType and
        /// GetSortField.
        /// </summary>
        [Obsolete("Use GetValue(), value could be encrypted", false)]
        public virtual string value { get; set; } // Value of the partners setting, string so we have to cast it in a way that makes sense based on its 'name'
        public virtual string value_encrypted { get; set; }
        /// <summary>
        /// Reported as BOOL by GetFieldType; nothing in this class reads it to pick between value
        /// and value_encrypted.
        /// </summary>
        public virtual bool encrypted { get; set; }
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerSettingInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_setting_id":
                    return FieldType.GUID;
                              
                case "partner_id":
                    return FieldType.GUID;
                              
                case "name":
                    return FieldType.STRING;
                              
                case "value":
                    return FieldType.STRING;
                              
                case "value_encrypted":
                    return FieldType.STRING;
                              
                case "encrypted":
                    return FieldType.BOOL;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "partner_setting_id": 
                case "partner_id": 
                case "name": 
                case "value": 
                case "value_encrypted": 
                case "encrypted": 
                    return name;

                default:
                    // Null or dot-free unknown names give ""; a name with a dot is kept as a
                    // related-field sort.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
