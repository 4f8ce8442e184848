/*
 * Holds one region of a region type with its identifier, name and active flag. Its fields are
 * typed for the SDKModel base, and sorts on cint_region_name go through its ".sort" variant.
 */
namespace Norrotec.SDK.Models {
public class CintRegionInfo : SDKModel {
public virtual System.Guid cint_region_id { get; set; }
public virtual System.Guid cint_region_type_id { get; set; }
public virtual int cint_indentifier { get; set; }
public virtual string cint_region_name { get; set; }
public virtual bool active { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_region_id":
 return FieldType.GUID;
 case "cint_region_type_id":
 return FieldType.GUID;
 case "cint_indentifier":
 return FieldType.INT;
 case "cint_region_name":
 return FieldType.STRING;
 case  "active":
 return FieldType.BOOL;
default:	 return base.GetFieldType(name);
}}
public static string GetSortField(string name) {
switch (name) {
 // Example: "cint_region_name" returns "cint_region_name.sort", while "cint_region_name.sort" is
 // accepted as it is.
 case "cint_region_name": 
return name + ".sort";
case "cint_region_id": 
 case "cint_region_type_id": 
 case "cint_indentifier": 
 case "cint_region_name.sort": 
 case "active": 
return name;
}
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
