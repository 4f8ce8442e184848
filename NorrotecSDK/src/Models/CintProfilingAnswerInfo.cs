/*
 * Holds one profiling answer and maps its four fields to a FieldType for the SDKModel base,
 * passing any other name to the base; it defines no GetSortField.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingAnswerInfo : SDKModel {
public virtual System.Guid cint_profiling_answer_id { get; set; }
public virtual int cint_indentifier { get; set; }
public virtual string cint_profiling_answer_name { get; set; }
public virtual bool active { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_profiling_answer_id":
 return FieldType.GUID;
 case "cint_indentifier":
 return FieldType.INT;
 case "cint_profiling_answer_name":
 return FieldType.STRING;
 case  "active":
 return FieldType.BOOL;
default:	 return base.GetFieldType(name);
}}
}}
