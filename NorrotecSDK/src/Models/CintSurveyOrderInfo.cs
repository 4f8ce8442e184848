/*
 * Pairs a current and a previous survey order, each with its own API key id.
 */
namespace Norrotec.SDK.Models {
public class CintSurveyOrderInfo {
 public CintSurveyOrder current { get; set; }
 public CintSurveyOrder previous { get; set; }
public System.Guid current_cint_api_key_id { get; set; }
public System.Guid previous_cint_api_key_id { get; set; }
}}
