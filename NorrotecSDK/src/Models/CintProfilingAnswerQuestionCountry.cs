/*
 * Adds nothing to CintProfilingAnswerQuestionCountryInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingAnswerQuestionCountry : CintProfilingAnswerQuestionCountryInfo {
}}
