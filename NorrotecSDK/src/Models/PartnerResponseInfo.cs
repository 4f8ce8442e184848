/*
 * Holds one partner's report of a user's survey completion: the user, partner and brand, the
 * survey and session identifiers, the partner's payout and approval status, an internal approval
 * status, and point totals. GetFieldType maps each column name to a storage type and defers
 * unknown ones to SDKModel. GetSortField normalises a requested sort name, redirecting only
 * survey_identifier to its ".sort" form. Both switches also name point_shipped_utc and
 * point_ship_log, which are declared on the PartnerResponse subclass, so the same lookups cover
 * that subclass.
 */
using System;
using System.Linq;
using RestSharp;
using Newtonsoft.Json;


namespace Norrotec.SDK.Models
{
    public class PartnerResponseInfo : SDKModel
    {  

        public virtual System.Guid partner_response_id { get; set; } // PK
        public virtual System.Guid brand_id { get; set; } // Relates to Brand
        public virtual System.Guid partner_id { get; set; } // Relates to 3P Partner sending Client traffic and from whom engagement response originated
        public virtual System.Guid user_id { get; set; } // Relates to User who performed activity
        public virtual System.Guid user_track_id { get; set; } // Relates to instance of Client performing activity
        /// <summary>
        /// Nullable, so a response can exist with no consumed reward linked; GetFieldType still
        /// reports it as GUID.
        /// </summary>
        public virtual System.Nullable<System.Guid> consumed_by_user_track_reward_id { get; set; } // Relates to Partner captured reward, if exists
        public virtual string survey_identifier { get; set; } // Identifier of engagement/response
        public virtual string session_identifier { get; set; } // Session identifier created by 3P Partner
        /// <summary>
        /// The partner's own status kept as free text, separate from the internal approval_status
        /// enum below.
        /// </summary>
        public virtual string partner_approval_status { get; set; } // Status of Reward provided by 3P Partner
        public virtual decimal gross_payout { get; set; } // Gross payout as produced by 3P Partner
        public virtual decimal payout_exchange { get; set; } // Exchange rate for Reward provided by 3P Partner
        public virtual System.Nullable<System.DateTime> completed_utc { get; set; } // DateTime indicating when 3P Partner Payout Notification Received
        /// <summary>
        /// An enum that GetFieldType reports as INT, so lookups compare it by its underlying
        /// number.
        /// </summary>
        public virtual PointApprovalStatus approval_status { get; set; } // Internal approval status
        public virtual int partner_survey_rating { get; set; } // Optional 3P Partner rating for Response if found to be of poor quality
        public virtual string partner_survey_rating_notes { get; set; } // Notes as to why used in partner_survey_rating
        /// <summary>
        /// Nothing in this class derives calc_available_points; all three point fields are set like
        /// any other property, so with total 100 and consumed 30 it reads 70 only if the sender
        /// filled it in that way.
        /// </summary>
        public virtual int total_points { get; set; } // Total number of points offered to the Client's user
        public virtual int consumed_points { get; set; }
        public virtual int calc_available_points { get; set; } // Calculated Total Points (total_points - consumed_points)
        
        public virtual System.Nullable<System.DateTime> sync_success_utc { get; set; }
        
        public virtual System.Nullable<System.DateTime> patch_utc { get; set; }
        
        public PartnerResponseInfo()
        { 
        }
        
        /// <summary>
        /// Names not listed, including null, fall through to SDKModel.GetFieldType.
        /// </summary>
        public override FieldType GetFieldType(string name)
        {
            switch (name)
            {
                            
                case "partner_response_id":
                    return FieldType.GUID;
                              
                case "brand_id":
                    return FieldType.GUID;
                              
                case "partner_id":
                    return FieldType.GUID;
                              
                case "user_id":
                    return FieldType.GUID;
                              
                case "user_track_id":
                    return FieldType.GUID;
                              
                case "consumed_by_user_track_reward_id":
                    return FieldType.GUID;
                              
                case "survey_identifier":
                    return FieldType.STRING;
                              
                case "session_identifier":
                    return FieldType.STRING;
                              
                case "partner_approval_status":
                    return FieldType.STRING;
                              
                case "gross_payout":
                    return FieldType.DECIMAL;
                              
                case "payout_exchange":
                    return FieldType.DECIMAL;
                              
                case "completed_utc":
                    return FieldType.DATETIME;
                              
                case "approval_status":
                    return FieldType.INT;
                              
                case "partner_survey_rating":
                    return FieldType.INT;
                              
                case "partner_survey_rating_notes":
                    return FieldType.STRING;
                              
                case "total_points":
                    return FieldType.INT;
                              
                case "consumed_points":
                    return FieldType.INT;
                              
                case "calc_available_points":
                    return FieldType.INT;
                              
                // Declared on the PartnerResponse subclass, not here; listing it lets that
                // subclass's columns resolve through this same switch.
                case "point_shipped_utc":
                    return FieldType.DATETIME;
                              
                case "point_ship_log":
                    return FieldType.STRING;
                              
                default:
                    return base.GetFieldType(name);
            }
        }
        
        public static string GetSortField(string name)
        {
            switch (name)
            {
                            
                // Only this text column is redirected, so "survey_identifier" becomes
                // "survey_identifier.sort" while session_identifier and the other strings sort on
                // their plain names.
                case "survey_identifier":
                    return name + ".sort";
                                            
                case "point_shipped_utc": 
                case "partner_response_id": 
                case "brand_id": 
                case "partner_id": 
                case "user_id": 
                case "user_track_id": 
                case "completed_utc": 
                case "consumed_by_user_track_reward_id": 
                // Accepting the suffixed form means a name that was already normalised passes
                // through unchanged.
                case "survey_identifier.sort": 
                case "session_identifier": 
                case "partner_approval_status": 
                case "gross_payout": 
                case "total_points": 
                case "payout_exchange": 
                case "approval_status": 
                case "consumed_points": 
                case "partner_survey_rating": 
                case "calc_available_points": 
                case "partner_survey_rating_notes": 
                case "point_ship_log": 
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
