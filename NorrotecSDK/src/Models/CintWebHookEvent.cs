/*
 * Adds nothing to CintWebHookEventInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintWebHookEvent : CintWebHookEventInfo {
}}
