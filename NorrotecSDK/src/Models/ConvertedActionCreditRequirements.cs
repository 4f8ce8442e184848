/*
 * Holds a credit total, an action count and a list of credit requirements; it has no logic.
 */
namespace Norrotec.SDK.Models {
public class ConvertedActionCreditRequirements {
 public int credits {get;set;}
 public int action_count {get;set;}
 public System.Collections.Generic.List<ActionCreditRequirement> credit_requirements {get;set;}
 }}
