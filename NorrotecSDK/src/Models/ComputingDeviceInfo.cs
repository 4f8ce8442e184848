/*
 * Describes one computing device with its priority, external identifier and name, typed for the
 * SDKModel base. GetSortField sends computing_device_name to its ".sort" variant.
 */
namespace Norrotec.SDK.Models {
public class ComputingDeviceInfo : SDKModel {
public virtual System.Guid computing_device_id { get; set; }
public virtual int priority { get; set; }
public virtual string external_identifier { get; set; }
public virtual string computing_device_name { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "computing_device_id":
 return FieldType.GUID;
 case "priority":
 return FieldType.INT;
 case "external_identifier":
 return FieldType.STRING;
 case  "computing_device_name":
 return FieldType.STRING;
default:	 return base.GetFieldType(name);
}}
public static string GetSortField(string name) {
switch (name) {
 // Example: "computing_device_name" returns "computing_device_name.sort", while
 // external_identifier, also a STRING, keeps its bare name.
 case "computing_device_name": 
return name + ".sort";
case "computing_device_id": 
 case "priority": 
 case "external_identifier": 
 case "computing_device_name.sort": 
return name;
}
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
