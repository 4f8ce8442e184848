/*
 * Links a profiling question to a country by Guid ids and can also carry the CintProfilingQuestion
 * object. GetFieldType types the id and active fields and hands other names to the base.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingQuestionCountryInfo : SDKModel {
public virtual System.Guid cint_profiling_question_country_id { get; set; }
public virtual System.Guid cint_country_id { get; set; }
public virtual System.Guid cint_profiling_question_id { get; set; }
public virtual bool active { get; set; }
 public CintProfilingQuestion cint_profiling_question { get; set; }
public override FieldType GetFieldType(string name) {
switch (name) {
 case "cint_profiling_question_country_id":
 return FieldType.GUID;
 case "cint_country_id":
 return FieldType.GUID;
 case "cint_profiling_question_id":
 return FieldType.GUID;
 case  "active":
 return FieldType.BOOL;
default:	 return base.GetFieldType(name);
}}
}}
