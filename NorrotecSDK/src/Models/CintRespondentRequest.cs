/*
 * Adds nothing to CintRespondentRequestInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintRespondentRequest : CintRespondentRequestInfo {
}}
