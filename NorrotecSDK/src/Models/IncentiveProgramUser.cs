/*
 * Subclass of IncentiveProgramUserInfo that adds no members of its own.
 */
namespace Norrotec.SDK.Models {
  public class IncentiveProgramUser : IncentiveProgramUserInfo {
    public IncentiveProgramUser() : base() {
    }
  }
}
