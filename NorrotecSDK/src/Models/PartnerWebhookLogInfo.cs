/*
 * Logs one webhook payload received for a partner, with its time and whether its signature
 * matched. Unlike the other models it declares no id column of its own, only the partner id.
 * GetFieldType types the four columns and GetSortField passes them through.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerWebhookLogInfo : SDKModel
    {  

        public virtual System.Guid partner_id { get; set; }
        public virtual System.DateTime stamp_utc { get; set; }
        public virtual string payload { get; set; }
        /// <summary>
        /// Reported as BOOL; the signature check is not done in this class, only its outcome is
        /// stored.
        /// </summary>
        public virtual bool signature_matched { get; set; }
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerWebhookLogInfo()
        { 
        }
        
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_id":
                    return FieldType.GUID;
                              
                case "stamp_utc":
                    return FieldType.DATETIME;
                              
                case "payload":
                    return FieldType.STRING;
                              
                case "signature_matched":
                    return FieldType.BOOL;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "partner_id": 
                case "stamp_utc": 
                case "payload": 
                case "signature_matched": 
                    return name;

                default:
                    // Null or dot-free unknown names give ""; dotted names are returned as
                    // related-field sorts.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
