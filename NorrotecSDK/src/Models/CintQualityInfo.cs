/*
 * Records one quality request for a brand, which may be tied to users and a mission. It stores the
 * requested, attempted and processed times, a nullable status and type, and a log text.
 * GetFieldType tells the SDKModel base how each field is typed, and GetSortField whitelists the
 * names a sort may use.
 */
namespace Norrotec.SDK.Models {
public class CintQualityInfo : SDKModel {
public virtual System.Guid cint_quality_id { get; set; }
public virtual System.Guid brand_id { get; set; }
public virtual System.Guid? norrotec_user_id { get; set; }
public virtual System.Guid? cint_user_id { get; set; }
public virtual System.Guid? mission_id { get; set; }
public virtual System.DateTime requested_utc { get; set; }
public virtual System.DateTime? attempted_utc { get; set; }
public virtual System.DateTime? processed_utc { get; set; }
public virtual CintQualityReportStatus? cint_quality_report_status { get; set; }
public virtual CintQualityType? cint_quality_type { get; set; }
public virtual string cint_log { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_quality_id":
 return FieldType.GUID;
 case "brand_id":
 return FieldType.GUID;
 case "norrotec_user_id":
 return FieldType.GUID;
 case "cint_user_id":
 return FieldType.GUID;
 case "mission_id":
 return FieldType.GUID;
 case "requested_utc":
 return FieldType.DATETIME;
 case "attempted_utc":
 return FieldType.DATETIME;
 case "processed_utc":
 return FieldType.DATETIME;
 // The two nullable enum fields are declared as INT here rather than as a separate enum type.
 case "cint_quality_report_status":
 return FieldType.INT;
 case "cint_quality_type":
 return FieldType.INT;
 case  "cint_log":
 return FieldType.STRING;
default:	 return base.GetFieldType(name);
}}
/// <summary>
/// cint_log is whitelisted under its bare name, with no ".sort" suffix, unlike the text fields of
/// the name-bearing models.
/// </summary>
public static string GetSortField(string name) {
switch (name) {case "cint_quality_id": 
 case "brand_id": 
 case "cint_log": 
 case "norrotec_user_id": 
 case "cint_user_id": 
 case "mission_id": 
 case "requested_utc": 
 case "attempted_utc": 
 case "processed_utc": 
 case "cint_quality_report_status": 
 case "cint_quality_type": 
return name;
}
// Example: "brand" gives "", while "mission.brand_id" is returned unchanged; only null and
// undotted unknown names are blanked.
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
