/*
 * Stores one received webhook event: its receive and publish times, message id, status, event
 * type, raw message and processing log. These fields are typed and sort-whitelisted for the
 * SDKModel base.
 */
namespace Norrotec.SDK.Models {
public class CintWebHookEventInfo : SDKModel {
public virtual System.Guid cint_web_hook_event_id { get; set; }
public virtual System.DateTime received_utc { get; set; }
public virtual long cint_message_id { get; set; }
public virtual System.DateTime cint_published_utc { get; set; }
public virtual CintWebHookStatus cint_web_hook_status { get; set; }
public virtual string cint_event_type { get; set; }
public virtual string cint_raw_message { get; set; }
public virtual string process_log { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_web_hook_event_id":
 return FieldType.GUID;
 case "received_utc":
 return FieldType.DATETIME;
 // cint_message_id is a long and the only field typed LONG here; the status enum is typed INT.
 case "cint_message_id":
 return FieldType.LONG;
 case "cint_published_utc":
 return FieldType.DATETIME;
 case "cint_web_hook_status":
 return FieldType.INT;
 case "cint_event_type":
 return FieldType.STRING;
 case "cint_raw_message":
 return FieldType.STRING;
 case  "process_log":
 return FieldType.STRING;
default:	 return base.GetFieldType(name);
}}
/// <summary>
/// All eight typed fields sort under their own names, including the raw message; no ".sort" variant
/// is used.
/// </summary>
public static string GetSortField(string name) {
switch (name) {case "cint_web_hook_event_id": 
 case "received_utc": 
 case "cint_message_id": 
 case "cint_event_type": 
 case "cint_published_utc": 
 case "cint_web_hook_status": 
 case "cint_raw_message": 
 case "process_log": 
return name;
}
// Example: "status" yields "", but "event.status" passes through unchanged.
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
