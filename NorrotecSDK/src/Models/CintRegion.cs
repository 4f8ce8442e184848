/*
 * Adds nothing to CintRegionInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintRegion : CintRegionInfo {
}}
