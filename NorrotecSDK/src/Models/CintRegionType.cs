/*
 * Adds nothing to CintRegionTypeInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintRegionType : CintRegionTypeInfo {
}}
