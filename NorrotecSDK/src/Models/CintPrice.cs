/*
 * Adds nothing to CintPriceInfo; all fields and mappings are inherited.
 */
namespace Norrotec.SDK.Models {
public class CintPrice : CintPriceInfo {
}}
