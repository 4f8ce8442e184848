/*
 * Holds one profiling question's identifier, names, text and active flag, and maps each to a
 * FieldType for the SDKModel base. Unlike CintQuestionInfo, it has no sync timestamps and no
 * GetSortField.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingQuestionInfo : SDKModel {
public virtual System.Guid cint_profiling_question_id { get; set; }
public virtual int cint_indentifier { get; set; }
public virtual string cint_question_name { get; set; }
public virtual string cint_question_category_name { get; set; }
public virtual string cint_question_text { get; set; }
public virtual bool active { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_profiling_question_id":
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
}}
