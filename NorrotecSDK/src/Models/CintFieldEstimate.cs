/*
 * Adds nothing to CintFieldEstimateInfo; every field and the field-type mapping are inherited.
 */
namespace Norrotec.SDK.Models {
public class CintFieldEstimate : CintFieldEstimateInfo {
}}
