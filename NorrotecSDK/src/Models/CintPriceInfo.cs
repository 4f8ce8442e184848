/*
 * Holds one price record for a tier and an incidence-rate range. It types its fields and
 * whitelists sortable names for the SDKModel base.
 */
namespace Norrotec.SDK.Models {
public class CintPriceInfo : SDKModel {
public virtual System.Guid cint_price_id { get; set; }
public virtual int price_tier { get; set; }
public virtual int cents_amount { get; set; }
public virtual int low_ir_boundry { get; set; }
public virtual int high_ir_boundry { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_price_id":
 return FieldType.GUID;
 case "price_tier":
 return FieldType.INT;
 case "cents_amount":
 return FieldType.INT;
 case "low_ir_boundry":
 return FieldType.INT;
 case  "high_ir_boundry":
 return FieldType.INT;
default:	 return base.GetFieldType(name);
}}
/// <summary>
/// Listed names come back unchanged; for others, null or undotted names give "" and dotted names
/// pass through.
/// </summary>
public static string GetSortField(string name) {
switch (name) {case "cint_price_id": 
 case "price_tier": 
 case "cents_amount": 
 case "low_ir_boundry": 
 case "high_ir_boundry": 
return name;
}
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
