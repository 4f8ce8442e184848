/*
 * Holds one question's identifier, names, text and active flag, and types each field for the
 * SDKModel base. GetSortField sends sorts on the three text fields to their ".sort" variants.
 */
namespace Norrotec.SDK.Models {
public class CintQuestionInfo : SDKModel {
public virtual System.Guid cint_question_id { get; set; }
public virtual int cint_indentifier { get; set; }
public virtual string cint_question_name { get; set; }
public virtual string cint_question_category_name { get; set; }
public virtual string cint_question_text { get; set; }
public virtual bool active { get; set; }
public virtual System.DateTime? sync_success_utc { get; set; }
public virtual System.DateTime? patch_utc { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_question_id":
 return FieldType.GUID;
 case "cint_indentifier":
 return FieldType.INT;
 case "cint_question_name":
 return FieldType.STRING;
 case "cint_question_category_name":
 return FieldType.STRING;
 case "cint_question_text":
 return FieldType.STRING;
 case  "active":
 return FieldType.BOOL;
default:	 return base.GetFieldType(name);
}}
public static string GetSortField(string name) {
switch (name) {
 // Bare text names are rewritten, so "cint_question_name" becomes "cint_question_name.sort"; the
 // suffixed form itself is accepted unchanged below.
 case "cint_question_name": 
 case "cint_question_text": 
 case "cint_question_category_name": 
return name + ".sort";
case "cint_question_id": 
 case "cint_indentifier": 
 case "cint_question_name.sort": 
 case "cint_question_text.sort": 
 case "cint_question_category_name.sort": 
 case "active": 
return name;
}
// Anything else: null or undotted names give "", and dotted names pass through as given.
if(name == null || name.IndexOf('.')< 0) return "";
return name;
}
}}
