/*
 * Adds nothing to CintProfilingAnswerInfo; everything is inherited from it.
 */
namespace Norrotec.SDK.Models {
public class CintProfilingAnswer : CintProfilingAnswerInfo {
}}
