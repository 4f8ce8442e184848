/*
 * Holds one country's region type with its identifier, name, description and active flag.
 * GetFieldType types these for the SDKModel base, and GetSortField maps the name to its ".sort"
 * variant.
 */
namespace Norrotec.SDK.Models {
public class CintRegionTypeInfo : SDKModel {
public virtual System.Guid cint_region_type_id { get; set; }
public virtual System.Guid cint_country_id { get; set; }
public virtual int cint_indentifier { get; set; }
public virtual string cint_region_type_name { get; set; }
public virtual bool active { get; set; }
public virtual string description { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_region_type_id":
 return FieldType.GUID;
 case "cint_country_id":
 return FieldType.GUID;
 case "cint_indentifier":
 return FieldType.INT;
 case "cint_region_type_name":
 return FieldType.STRING;
 case  "active":
 return FieldType.BOOL;
 case "description":
 return FieldType.STRING;
default:	 return base.GetFieldType(name);
}}
public static string GetSortField(string name) {
switch (name) {
 // Only the type name is redirected; description, also a STRING, is returned without the suffix.
 case "cint_region_type_name": 
return name + ".sort";
case "cint_region_type_id": 
 case "cint_country_id": 
 case "cint_indentifier": 
 case "cint_region_type_name.sort": 
 case "active": 
 case "description": 
return name;
}
// Unknown null or undotted names yield "", while dotted names such as "x.y" are returned
// unchanged.
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
