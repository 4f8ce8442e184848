/*
 * Settable result of a respondent status lookup; respondent_found is nullable, so it can stay
 * unset.
 */
namespace Norrotec.SDK.Models {
public class CintRespondentStatusInfo {
public string respondent_id { get; set; }
 public CintRespondentStatus respondent_status { get; set; }
public bool? respondent_found { get; set; }
public System.Guid mission_id { get; set; }
}}
