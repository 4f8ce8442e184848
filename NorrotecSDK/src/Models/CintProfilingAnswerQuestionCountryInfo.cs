/*
 * Links a profiling answer to a question and a country by their Guid ids, and can also carry the
 * linked CintProfilingAnswer object.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingAnswerQuestionCountryInfo : SDKModel {
public virtual System.Guid cint_profiling_answer_question_country_id { get; set; }
public virtual System.Guid cint_country_id { get; set; }
public virtual System.Guid cint_profiling_question_id { get; set; }
public virtual System.Guid cint_profiling_answer_id { get; set; }
public virtual bool active { get; set; }
 /// <summary>
 /// Not virtual and not listed in GetFieldType, so the name "cint_profiling_answer" falls through
 /// to the base.
 /// </summary>
 public CintProfilingAnswer cint_profiling_answer { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_profiling_answer_question_country_id":
 return FieldType.GUID;
 case "cint_country_id":
 return FieldType.GUID;
 case "cint_profiling_question_id":
 return FieldType.GUID;
 case "cint_profiling_answer_id":
 return FieldType.GUID;
 case  "active":
 return FieldType.BOOL;
default:	 return base.GetFieldType(name);
}}
}}
