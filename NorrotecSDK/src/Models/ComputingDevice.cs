/*
 * Adds nothing to ComputingDeviceInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class ComputingDevice : ComputingDeviceInfo {
}}
