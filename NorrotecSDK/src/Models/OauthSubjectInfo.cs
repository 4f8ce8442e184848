/*
 * Models one external sign-in subject, keyed by oauth_subject_id, with the provider's identifier,
 * the subject's name and email, and an optional link to the user who claimed it. GetFieldType
 * reports the storage type of each named column and hands any other name to SDKModel. The static
 * GetSortField turns a requested sort name into the name to use, blanking plain names it does not
 * know.
 */
using System;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class OauthSubjectInfo : SDKModel
    {  

        public virtual System.Guid oauth_subject_id { get; set; } // PK
        /// <summary>
        /// Nullable, so a subject can be stored with no claiming user, yet GetFieldType still
        /// reports it as GUID like the key.
        /// </summary>
        public virtual System.Nullable<System.Guid> user_id_claimed { get; set; } // FK(profile)
        public virtual string provider { get; set; } // Google
        public virtual string subject_identifier { get; set; }
        public virtual string subject_first_name { get; set; }
        public virtual string subject_last_name { get; set; }
        public virtual string subject_email { get; set; }
        public virtual System.DateTime created_utc { get; set; }
        public virtual System.Nullable<System.DateTime> claimed_utc { get; set; }
        
        /// <summary>
        /// Neither this nor patch_utc is named in GetFieldType or GetSortField, so their types come
        /// from the base lookup and sorting on either yields an empty string.
        /// </summary>
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public OauthSubjectInfo()
        { 
        }
        
        /// <summary>
        /// Any name not listed here, including null, falls through to SDKModel.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "oauth_subject_id":
                    return FieldType.GUID;
                              
                case "user_id_claimed":
                    return FieldType.GUID;
                              
                case "provider":
                    return FieldType.STRING;
                              
                case "subject_identifier":
                    return FieldType.STRING;
                              
                case "subject_first_name":
                    return FieldType.STRING;
                              
                case "subject_last_name":
                    return FieldType.STRING;
                              
                case "subject_email":
                    return FieldType.STRING;
                              
                case "created_utc":
                    return FieldType.DATETIME;
                              
                case "claimed_utc":
                    return FieldType.DATETIME;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                                            
                case "oauth_subject_id": 
                case "user_id_claimed": 
                case "provider": 
                case "subject_identifier": 
                case "subject_first_name": 
                case "subject_last_name": 
                case "subject_email": 
                case "created_utc": 
                case "claimed_utc": 
                    return name;

                default:
                    // A switch on null matches no case, so null reaches this check and gives "";
                    // an unknown name with a dot, such as "a.b", is passed through as a related
                    // field.
                    if (name == null || name.IndexOf('.') < 0)
                        return "";
                    else // relation
                        return name;
            }

        }
    }
}
