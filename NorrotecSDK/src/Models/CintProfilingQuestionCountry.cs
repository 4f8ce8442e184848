/*
 * Adds nothing to CintProfilingQuestionCountryInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingQuestionCountry : CintProfilingQuestionCountryInfo {
}}
