/*
 * Adds nothing to CintQuestionCountryInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintQuestionCountry : CintQuestionCountryInfo {
}}
