/*
 * Records one respondent request from an external audience for a brand, which may be tied to a
 * user and a mission. It holds processing flags, a process-after time, an attempt count,
 * completion flags and a log. GetFieldType reports each field's type to the SDKModel base, and
 * GetSortField whitelists the sortable names.
 */
namespace Norrotec.SDK.Models {
public class CintRespondentRequestInfo : SDKModel {
public virtual System.Guid cint_respondent_request_id { get; set; }
public virtual System.Guid external_audience_id { get; set; }
public virtual System.Guid brand_id { get; set; }
public virtual System.Guid? user_id { get; set; }
public virtual System.Guid? mission_id { get; set; }
public virtual string respondent_id { get; set; }
/// <summary>
/// should_process, process_after_utc and attempts are plain settable values; nothing in this class
/// schedules work or counts retries.
/// </summary>
public virtual bool should_process { get; set; }
public virtual System.DateTime process_after_utc { get; set; }
public virtual System.DateTime? gdpr_accept_utc { get; set; }
public virtual int attempts { get; set; }
public virtual bool user_complete { get; set; }
public virtual bool profile_complete { get; set; }
public virtual System.DateTime requested_utc { get; set; }
public virtual string process_log { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
/// <summary>
/// sync_success_utc and patch_utc are not listed and fall through to the base.
/// </summary>
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_respondent_request_id":
 return FieldType.GUID;
 case "external_audience_id":
 return FieldType.GUID;
 case "brand_id":
 return FieldType.GUID;
 case "user_id":
 return FieldType.GUID;
 case "mission_id":
 return FieldType.GUID;
 case "respondent_id":
 return FieldType.STRING;
 case "should_process":
 return FieldType.BOOL;
 case "process_after_utc":
 return FieldType.DATETIME;
 case "gdpr_accept_utc":
 return FieldType.DATETIME;
 case "attempts":
 return FieldType.INT;
 case "user_complete":
 return FieldType.BOOL;
 case "profile_complete":
 return FieldType.BOOL;
 case "requested_utc":
 return FieldType.DATETIME;
 case  "process_log":
 return FieldType.STRING;
default:	 return base.GetFieldType(name);
}}
/// <summary>
/// Every typed field is sortable under its own name; none is sent to a ".sort" variant, not even
/// respondent_id or process_log.
/// </summary>
public static string GetSortField(string name) {
switch (name) {case "cint_respondent_request_id": 
 case "external_audience_id": 
 case "brand_id": 
 case "attempts": 
 case "user_id": 
 case "mission_id": 
 case "respondent_id": 
 case "user_complete": 
 case "requested_utc": 
 case "should_process": 
 case "process_after_utc": 
 case "gdpr_accept_utc": 
 case "profile_complete": 
 case "process_log": 
return name;
}
// Example: "attempt" returns "", while "mission.name" is returned unchanged.
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
