/*
 * Adds nothing to CostTierConversionInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CostTierConversion : CostTierConversionInfo {
}}
