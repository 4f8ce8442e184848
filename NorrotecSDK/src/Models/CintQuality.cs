/*
 * Adds nothing to CintQualityInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintQuality : CintQualityInfo {
}}
