/*
 * Adds nothing to CostTierInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CostTier : CostTierInfo {
}}
