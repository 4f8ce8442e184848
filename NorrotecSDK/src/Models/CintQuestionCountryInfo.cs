/*
 * Links a question to a country by Guid ids and can also carry the question and its answers. It
 * types its fields and whitelists sort names like the other SDKModel types.
 */
namespace Norrotec.SDK.Models {
public class CintQuestionCountryInfo : SDKModel {
public virtual System.Guid cint_question_country_id { get; set; }
public virtual System.Guid cint_country_id { get; set; }
public virtual System.Guid cint_question_id { get; set; }
public virtual bool active { get; set; }
 public CintQuestion cint_question { get; set; }
 public CintAnswer[] cint_answers { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
/// <summary>
/// cint_question and cint_answers have no case here, so their type comes from the base.
/// </summary>
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_question_country_id":
 return FieldType.GUID;
 case "cint_country_id":
 return FieldType.GUID;
 case "cint_question_id":
 return FieldType.GUID;
 case  "active":
 return FieldType.BOOL;
default:	 return base.GetFieldType(name);
}}
public static string GetSortField(string name) {
switch (name) {case "cint_question_country_id": 
 case "cint_country_id": 
 case "cint_question_id": 
 case "active": 
 // These two object fields are accepted as sort names even though GetFieldType does not list them.
 case "cint_question": 
 case "cint_answers": 
return name;
}
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
