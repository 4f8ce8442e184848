/*
 * Adds nothing to CintQuestionInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintQuestion : CintQuestionInfo {
}}
