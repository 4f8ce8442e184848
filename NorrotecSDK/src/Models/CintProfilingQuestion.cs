/*
 * Adds nothing to CintProfilingQuestionInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingQuestion : CintProfilingQuestionInfo {
}}
