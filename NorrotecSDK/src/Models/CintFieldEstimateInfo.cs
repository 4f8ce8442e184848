/*
 * Holds one field-estimate record and tells the SDKModel base how to type and sort its fields.
 * GetFieldType maps the known names to a FieldType and hands any other name to the base, while
 * GetSortField whitelists the names that may be sorted on.
 */
namespace Norrotec.SDK.Models {
public class CintFieldEstimateInfo : SDKModel {
public virtual System.Guid cint_field_estimate_id { get; set; }
public virtual int size_minimum { get; set; }
public virtual int? size_maximum { get; set; }
public virtual int rate_minimum { get; set; }
public virtual int rate_maximum { get; set; }
public virtual int estimated_days { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
/// <summary>
/// sync_success_utc and patch_utc have no case here, so they take whatever the base returns.
/// </summary>
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_field_estimate_id":
 return FieldType.GUID;
 case "size_minimum":
 return FieldType.INT;
 case "size_maximum":
 return FieldType.INT;
 case "rate_minimum":
 return FieldType.INT;
 case "rate_maximum":
 return FieldType.INT;
 case  "estimated_days":
 return FieldType.INT;
default:	 return base.GetFieldType(name);
}}
public static string GetSortField(string name) {
switch (name) {case "cint_field_estimate_id": 
 case "size_minimum": 
 case "size_maximum": 
 case "rate_minimum": 
 case "rate_maximum": 
 case "estimated_days": 
return name;
}
// Unlisted names: null or undotted ones yield "", so "foo" gives "", while any dotted name such as
// "a.b" is returned unchanged.
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
